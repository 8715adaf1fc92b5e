/*
 * Drives the menu scene through Program.Run commands and checks the static Controller fields, the
 * scene objects and the saved prefs file that the menu scripts change. Each test boots with its
 * own prefs text and waits past the 2 s boot. It then resets the chosen bike and city, because
 * those statics outlive a test.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static float X(string name) => GameObject.Find(name).transform.position.x;

	static void Menu(string prefs)
	{
		BootTests.Start(prefs);
		Program.Run("wait 2.1");
		Controller.moto = 1;
		Controller.city = 1;
	}

	[Fact]
	public void SwipesPickTheBikeAfterAFifthOfASecondAndTheCameraFollows()
	{
		Menu("");
		Program.Run("swipe left");
		Program.Run("swipe left");
		Assert.Equal(1, Controller.moto);
		Program.Run("wait 0.2");
		// Two left swipes move from bike 1 to bike 3, but the new pick shows only after 0.2 s of
		// frames, not right after the swipes.
		Assert.Equal(3, Controller.moto);
		Program.Run("wait 1");
		// 6.4 is bike 3's x of 6 plus the 0.4 the target started at, while the camera is still
		// well short of it.
		Assert.Equal(6.4f, X("Target"), 3);
		Assert.InRange(X("Main Camera"), 2.3f, 2.6f);
		Program.Run("swipe right");
		Program.Run("wait 0.2");
		Assert.Equal(2, Controller.moto);
	}

	[Fact]
	public void SwipesStopAtTheFirstAndLastBikeAndAVerticalSwipeDoesNothing()
	{
		Menu("");
		// A drag from (240, 400) to (200, 200) is 40 px sideways and 200 px down, so it picks no
		// bike.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(240, 400) } };
		Host.Frame(0.02f);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2(200, 200) } };
		Host.Frame(0.02f);
		Program.Run("wait 0.3");
		Assert.Equal(1, Controller.moto);
		Program.Run("swipe right");
		Program.Run("wait 0.3");
		Assert.Equal(1, Controller.moto);
		// Moto06 is the last bike, so a left swipe from 6 keeps 6.
		Controller.moto = 6;
		Program.Run("swipe left");
		Program.Run("wait 0.3");
		Assert.Equal(6, Controller.moto);
	}

	[Fact]
	public void ATapBuysACoveredBikeAndOpensOneQuestionForAnUncoveredOne()
	{
		Menu("TotalMoney 25000\n");
		Controller.moto = 3;
		Program.Run("wait 0.1");
		Assert.Equal(0.74f, X("ButtonBuy"));
		// HitTest takes points within 0.05 of the button's 0.74, 0.1 place, and buying bike 3
		// takes 20000 of the 25000.
		Program.Run("tap 0.74 0.1");
		Assert.Equal((5000, 1), (Controller.totalMoney, Controller.moto03));
		Assert.Equal(new[] { "TotalMoney 5000", "Moto03 1" }, File.ReadAllLines("PlayerPrefs.txt"));
		Assert.Equal(2, X("ButtonBuy"));
		Assert.True(((AudioSource)GameObject.Find("ButtonBuy").GetComponent(typeof(AudioSource))).isPlaying);
		Controller.moto = 4;
		Program.Run("tap 0.74 0.1");
		Program.Run("tap 0.74 0.1");
		// Two taps on an uncovered bike leave a single question object and the money untouched.
		Assert.Single(Host.objects, o => o.name == "question");
		Assert.Equal((5000, 0), (Controller.totalMoney, Controller.moto04));
	}

	[Fact]
	public void City1LoadsAfterASecondWithoutTheFreeGameButton()
	{
		Menu("");
		Program.Run("tap 0.3 0.3");
		Program.Run("wait 0.5");
		Assert.Equal((1, "MenuMain"), (Controller.city, Host.level));
		// Half a second after the city 1 tap, the menu still shows and ButtonFreeGame is already
		// gone.
		Assert.Null(GameObject.Find("ButtonFreeGame"));
		Program.Run("wait 0.6");
		Assert.Equal("City01", Host.level);
	}

	[Fact]
	public void City2NeedsItsUnlockAndAnOpenQuestionBlocksTheRelease()
	{
		Menu("");
		Program.Run("tap 0.7 0.3");
		Assert.Null(GameObject.Find("BackGroundLoading"));
		Controller.city02 = 1;
		// Only the release is set, so Host sends no OnMouseDown, and the open question must keep
		// the release from loading the city.
		Host.objects.Add(new GameObject("question"));
		Input.mousePosition = new Vector3(0.7f * Screen.width, 0.3f * Screen.height);
		Input.mouseUp = true;
		Host.Frame(0.02f);
		Assert.Null(GameObject.Find("BackGroundLoading"));
		Object.Destroy(GameObject.Find("question"));
		Program.Run("tap 0.7 0.3");
		Assert.Equal(2, Controller.city);
		Program.Run("wait 1.1");
		Assert.Equal("City02", Host.level);
	}
}
