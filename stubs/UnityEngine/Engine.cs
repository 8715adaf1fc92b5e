// A plain stand-in for the Unity engine, which can't run here: only the members the game's
// scripts call. The host's part (scenes, frames, coroutines) is in Host.cs.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Puts a copy of a prefab or scene object into the scene.</summary>
		public static Object Instantiate(Object original)
		{
			var from = (GameObject)original;
			// The copy keeps the prefab's name, where Unity appends "(Clone)", and the tests find
			// instances by the plain name.
			var copy = new GameObject(from.name) { tag = from.tag };
			copy.components.Clear();
			foreach (var part in from.components)
			{
				var clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform = (Transform)copy.GetComponent(typeof(Transform));
			Host.objects.Add(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// Removes the object at once, where Unity destroys it only after the current frame's
			// updates, and a component passed here removes nothing.
			Host.objects.Remove(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((GameObject)obj).kept = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public GUITexture guiTexture => (GUITexture)GetComponent(typeof(GUITexture));
		public Component GetComponent(System.Type type) => gameObject.GetComponent(type);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Run(this, routine);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var part = new T { gameObject = this };
			components.Add(part);
			return part;
		}

		public Component GetComponent(System.Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		/// <summary>Finds an object in the scene only, not a prefab.</summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name);

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Host.Send(this, methodName);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class AudioSource : Component
	{
		public float pitch = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Collider : Component
	{
	}

	public class GUITexture : Component
	{
		/// <summary>The texture stands at its x and y as fractions of the screen, over a small box.</summary>
		public bool HitTest(Vector3 screenPoint)
		{
			return System.Math.Abs(screenPoint.x / Screen.width - transform.position.x) < 0.05f
				&& System.Math.Abs(screenPoint.y / Screen.height - transform.position.y) < 0.05f;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public void Normalize()
		{
			var length = (float)System.Math.Sqrt(x * x + y * y);
			if (length > 0)
			{
				x /= length;
				y /= length;
			}
		}
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>Input for one frame: the host sets it and clears it after the frame.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;

		public static Touch GetTouch(int index) => touches[index];

		/// <summary>
		/// The button number is ignored, so any release counts, unlike Unity, which checks that
		/// button.
		/// </summary>
		public static bool GetMouseButtonUp(int button) => mouseUp;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	/// <summary>Kept in a plain text file in the current folder, a "key value" line each.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			return File.Exists(FileName)
				? File.ReadLines(FileName).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1]))
				: new Dictionary<string, int>();
		}

		public static int GetInt(string key) => Read().GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			var prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(FileName, prefs.Select(p => p.Key + " " + p.Value));
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static void LoadLevel(string name)
		{
			Host.next = name;
		}
	}

	public static class Screen
	{
		public static int sleepTimeout, width, height;

		/// <summary>
		/// The fullscreen flag is ignored.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// Max is excluded here, where Unity's float Range can return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

		/// <summary>The max is excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
