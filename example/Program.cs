// The start: builds the game's scenes for the stand-in host, then plays typed commands, one a line.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = System.Console.ReadLine()) != null)
		{
			System.Console.WriteLine(Run(line));
		}
	}

	/// <summary>Fills the scene table and loads Boot.</summary>
	public static void Start()
	{
		Host.scenes["Boot"] = Boot;
		Host.scenes["MenuMain"] = MenuMain;
		Host.scenes["City01"] = City;
		Host.scenes["City02"] = City;
		Host.Open("Boot");
	}

	/// <summary>Runs one command and returns the state, or a short message.</summary>
	public static string Run(string command)
	{
		var words = command.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "wait" when words.Length == 2:
				if (!Number(words[1], out var seconds))
				{
					return "bad number: " + words[1];
				}
				for (var i = 0; i < System.Math.Round(seconds / 0.02); i++)
				{
					Host.Frame(0.02f);
				}
				break;
			case "swipe" when words.Length == 2 && (words[1] == "left" || words[1] == "right"):
				// A touch that begins and ends a frame apart, 200 px sideways.
				Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(240, 400) } };
				Host.Frame(0.02f);
				Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(words[1] == "left" ? 40 : 440, 400) } };
				Host.Frame(0.02f);
				break;
			case "tap" when words.Length == 3:
				if (!Number(words[1], out var x) || !Number(words[2], out var y))
				{
					return "bad number in: " + command;
				}
				// Presses and, a frame later, releases the mouse at that point of the screen.
				Input.mousePosition = new Vector3(x * Screen.width, y * Screen.height);
				Input.mouseDown = true;
				Host.Frame(0.02f);
				Input.mouseUp = true;
				Host.Frame(0.02f);
				break;
			default:
				return "unknown command: " + command + " (try: wait SECONDS, swipe left, swipe right, tap X Y)";
		}
		var owned = string.Join(" ", Controller.moto01, Controller.moto02, Controller.moto03, Controller.moto04, Controller.moto05, Controller.moto06);
		return $"level {Host.level} | bike {Controller.moto} | money {Controller.totalMoney} | owned {owned} | city {Controller.city} | City02 {Controller.city02}\n"
			+ string.Join(", ", Host.objects.Select(o => o.name + " " + o.transform.position.x.ToString("0.##", CultureInfo.InvariantCulture)));
	}

	static bool Number(string text, out float value) => float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

	static GameObject Put(string name, float x = 0, float y = 0)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y);
		Host.objects.Add(o);
		return o;
	}

	static void Boot()
	{
		var controller = Put("Controller");
		controller.AddComponent<Controller>();
		controller.AddComponent<AudioSource>();
	}

	/// <summary>A button at a fixed screen place, given as fractions of the screen.</summary>
	static GameObject Button(string name, float x, float y)
	{
		var button = Put(name, x, y);
		button.AddComponent<GUITexture>();
		button.AddComponent<AudioSource>();
		return button;
	}

	static void MenuMain()
	{
		var target = Put("Target", 0.4f);
		var bikes = target.AddComponent<CameraTarget>();
		Put("Main Camera", 0.4f).AddComponent<CameraMenuSelect>().target = target;
		bikes.moto01 = Put("Moto01", 0);
		bikes.moto02 = Put("Moto02", 3);
		bikes.moto03 = Put("Moto03", 6);
		bikes.moto04 = Put("Moto04", 9);
		bikes.moto05 = Put("Moto05", 12);
		bikes.moto06 = Put("Moto06", 15);
		// Prefabs: kept out of the scene until a button instantiates them.
		var question = new GameObject("question");
		var loading = new GameObject("BackGroundLoading");
		loading.AddComponent<BackGroundLoading>();
		Button("ButtonBuy", 0.74f, 0.1f).AddComponent<ButtonBuy>().question = question;
		Button("ButtonCity01", 0.3f, 0.3f).AddComponent<ButtonCity01>().backGroundLoading = loading;
		Button("ButtonCity02", 0.7f, 0.3f).AddComponent<ButtonCity02>().backGroundLoading = loading;
		Put("ButtonFreeGame", 0.5f, 0.9f);
	}

	/// <summary>A city ride: the player, the camera, the emitter with its 20 vehicles, road and ground.</summary>
	static void City()
	{
		var player = Put("Player");
		player.tag = "Player";
		player.AddComponent<Player>();
		player.AddComponent<Collider>();
		Put("Main Camera", 0, 2).AddComponent<FollowPlayer>();
		var emitter = Put("RoadBlocksEmitter", 10);
		emitter.AddComponent<RoadBlocksEmitterHolderAAA>();
		var vehicles = emitter.AddComponent<RoadBlocksEmitterAAA>().vehicles = new GameObject[20];
		for (var i = 0; i < vehicles.Length; i++)
		{
			// Prefabs in the player's lane.
			vehicles[i] = new GameObject($"Vehicle{i + 1:00}");
			vehicles[i].AddComponent<Collision>();
			vehicles[i].AddComponent<Collider>();
		}
		for (var x = 0; x < 40; x += 10)
		{
			Put("Road", x, -1).AddComponent<DestroyHolder>();
		}
		// Out of the riding player's reach.
		var ground = Put("Ground", 0, -3);
		ground.AddComponent<CollisionGround>();
		ground.AddComponent<Collider>();
	}
}
