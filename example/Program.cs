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
		Host.Open("Boot");
	}

	/// <summary>Runs one command and returns the state, or a short message.</summary>
	public static string Run(string command)
	{
		var words = command.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "wait" when words.Length == 2:
				if (!float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
				{
					return "bad number: " + words[1];
				}
				for (var i = 0; i < System.Math.Round(seconds / 0.02); i++)
				{
					Host.Frame(0.02f);
				}
				break;
			default:
				return "unknown command: " + command + " (try: wait SECONDS)";
		}
		var owned = string.Join(" ", Controller.moto01, Controller.moto02, Controller.moto03, Controller.moto04, Controller.moto05, Controller.moto06);
		return $"level {Host.level} | bike {Controller.moto} | money {Controller.totalMoney} | owned {owned} | city {Controller.city} | City02 {Controller.city02}\n"
			+ string.Join(", ", Host.objects.Select(o => o.name + " " + o.transform.position.x.ToString("0.##", CultureInfo.InvariantCulture)));
	}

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
}
