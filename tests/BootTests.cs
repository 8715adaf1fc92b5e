using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics and the host has one scene: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BootTests
{
	/// <summary>Writes the saved progress and starts the example at its Boot scene.</summary>
	internal static void Start(string prefs)
	{
		File.WriteAllText("PlayerPrefs.txt", prefs);
		Program.Start();
	}

	[Fact]
	public void BootReadsSavedProgressAndOpensTheMenuAfterTwoSeconds()
	{
		Start("TotalMoney 25000\nMoto03 1\nCity02 1\n");
		Program.Run("wait 1.9");
		Assert.Equal("Boot", Host.level);
		Assert.Equal((25000, 1, 0, 1), (Controller.totalMoney, Controller.moto03, Controller.moto04, Controller.city02));
		Assert.Equal((480, 800, -1), (Screen.width, Screen.height, Screen.sleepTimeout));
		Program.Run("wait 0.2");
		Assert.Equal("MenuMain", Host.level);
		Assert.NotNull(GameObject.Find("Controller"));
	}
}
