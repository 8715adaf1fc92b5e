// A plain stand-in for the Unity engine, which can't run here: the host's part. It holds the
// scene's objects and the table of scenes, and runs one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The objects in the scene; prefabs are kept out of it until instantiated.</summary>
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Scene names and the methods that build them.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string level;
		internal static string next;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
		}

		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static double now;

		/// <summary>Clears everything, kept objects too, and builds the first scene.</summary>
		public static void Open(string scene)
		{
			objects.Clear();
			routines.Clear();
			touching.Clear();
			now = 0;
			next = scene;
			Load();
		}

		public static void Frame(float seconds)
		{
			now += seconds;
			Time.deltaTime = seconds;
			foreach (var script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			if (Input.mouseDown)
			{
				foreach (var o in objects.ToArray())
				{
					if ((o.GetComponent(typeof(GUITexture)) as GUITexture)?.HitTest(Input.mousePosition) == true)
					{
						Send(o, "OnMouseDown");
					}
				}
			}
			Meet();
			foreach (var script in Scripts().Where(s => s.started))
			{
				if (objects.Contains(script.gameObject))
				{
					Call(script, "Update");
				}
			}
			routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
			foreach (var routine in routines.ToArray())
			{
				if (routine.wake <= now + 1e-4 && objects.Contains(routine.owner.gameObject))
				{
					Step(routine);
				}
			}
			if (next != null)
			{
				objects.RemoveAll(o => !o.kept);
				Load();
			}
			Input.touches = new Touch[0];
			Input.mouseDown = Input.mouseUp = false;
		}

		/// <summary>Builds the requested scene; a name missing from the table builds nothing.</summary>
		static void Load()
		{
			level = next;
			next = null;
			scenes.GetValueOrDefault(level)?.Invoke();
		}

		/// <summary>Sends OnTriggerEnter to both objects when two colliders come closer than 1 unit.</summary>
		static void Meet()
		{
			var colliders = objects.Select(o => o.GetComponent(typeof(Collider)) as Collider).Where(c => c != null).ToArray();
			var met = new HashSet<(Collider, Collider)>();
			for (var i = 0; i < colliders.Length; i++)
			{
				for (var j = i + 1; j < colliders.Length; j++)
				{
					Vector3 a = colliders[i].transform.position, b = colliders[j].transform.position;
					if ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z) < 1)
					{
						met.Add((colliders[i], colliders[j]));
						if (!touching.Contains((colliders[i], colliders[j])))
						{
							Send(colliders[i].gameObject, "OnTriggerEnter", colliders[j]);
							Send(colliders[j].gameObject, "OnTriggerEnter", colliders[i]);
						}
					}
				}
			}
			touching = met;
		}

		static MonoBehaviour[] Scripts() => objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

		internal static void Send(GameObject o, string method, params object[] args)
		{
			foreach (var script in o.components.OfType<MonoBehaviour>().ToArray())
			{
				Call(script, method, args);
			}
		}

		/// <summary>Calls a script's method if it has one; an IEnumerator result runs as a coroutine.</summary>
		static void Call(MonoBehaviour script, string method, params object[] args)
		{
			if (script.GetType().GetMethod(method)?.Invoke(script, args) is IEnumerator routine)
			{
				Run(script, routine);
			}
		}

		/// <summary>Starts a coroutine and runs its first step at once.</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			routines.Add(routine);
			Step(routine);
		}

		static void Step(Routine routine)
		{
			if (routine.body.MoveNext())
			{
				routine.wake = now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
			}
			else
			{
				routines.Remove(routine);
			}
		}
	}
}
