/*
 * Rides city 1 at a speed of 8, in frames of 0.02 s. The tests check how the player, camera,
 * emitter, vehicles and road move, how a crash ends the ride, and how the engine pitch follows
 * speed. Controller.speed is static, so it is set before each ride and put back to 8 at the end of
 * the pitch test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RideTests
{
	static Transform Get(string name) => GameObject.Find(name).transform;

	static GameObject[] Vehicles() => Host.objects.Where(o => o.name.StartsWith("Vehicle")).ToArray();

	/// <summary>Boots, taps city 1 in the menu and waits for the ride to begin.</summary>
	static void Ride()
	{
		BootTests.Start("");
		Program.Run("wait 2.1");
		Controller.speed = 8;
		Program.Run("tap 0.3 0.3");
		Program.Run("wait 1.1");
		Assert.Equal("City01", Host.level);
	}

	[Fact]
	public void ThePlayerRidesAndTheEmitterPutsAVehicle10AheadEvery1Point5Seconds()
	{
		Ride();
		var start = Get("Player").position.x;
		Program.Run("wait 1");
		var x = Get("Player").position.x;
		// 8 units a second for 1 s, and one decimal allows for the frames' rounding.
		Assert.Equal(start + 8, x, 1);
		Assert.Equal((x + 10, x), (Get("RoadBlocksEmitter").position.x, Get("Main Camera").position.x));
		Program.Run("wait 0.5");
		var vehicle = Assert.Single(Vehicles());
		// The player is near x 12 (8 a second for 1.5 s), and the emitter stands 10 further on.
		Assert.InRange(vehicle.transform.position.x, 21.8f, 22.4f);
		Assert.Equal(new[] { 10f, 20f, 30f }, Host.objects.Where(o => o.name == "Road").Select(o => o.transform.position.x));
		// Put 21 units behind the player, the vehicle is gone after one frame.
		vehicle.transform.position = new Vector3(Get("Player").position.x - 21, 0);
		Program.Run("wait 0.02");
		Assert.Empty(Vehicles());
	}

	[Fact]
	public void AVehicleMetStopsTheRideAndTheMenuOpens2SecondsLaterWhileOnlyADeadPlayerIsGrounded()
	{
		Ride();
		var player = Get("Player");
		var lane = player.position;
		Controller.grounded = false;
		player.position = Get("Ground").position;
		Program.Run("wait 0.02");
		// Meeting the ground while alive leaves the grounded flag false.
		Assert.False(Controller.grounded);
		player.position = lane;
		// Riding at 8, the player meets the vehicle that the emitter puts 10 ahead.
		Program.Run("wait 3");
		Assert.True(Controller.isDead && Controller.playerCrashed);
		var x = player.position.x;
		Program.Run("wait 1");
		Assert.Equal(x, player.position.x);
		Assert.Single(Vehicles());
		Assert.Equal("City01", Host.level);
		player.position = Get("Ground").position;
		Program.Run("wait 0.02");
		Assert.True(Controller.grounded);
		Program.Run("wait 0.7");
		Assert.Equal("MenuMain", Host.level);
		Assert.NotNull(GameObject.Find("Controller"));
	}

	[Fact]
	public void PitchAddRaisesTheEnginePitchUpToSpeed20AndPitchResetsIt()
	{
		BootTests.Start("");
		// One frame runs Controller's Start before any message is sent to it.
		Program.Run("wait 0.02");
		var controller = GameObject.Find("Controller");
		var audio = (AudioSource)controller.GetComponent(typeof(AudioSource));
		Controller.speed = 20;
		for (var i = 0; i < 10; i++)
		{
			controller.SendMessage("PitchAdd", SendMessageOptions.DontRequireReceiver);
		}
		// Ten steps at speed 20 take the pitch from 1 to 1.16, which is 0.016 a step, and at speed
		// 21 no step is added.
		Assert.Equal(1.16f, audio.pitch, 3);
		Controller.speed = 21;
		controller.SendMessage("PitchAdd", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1.16f, audio.pitch, 3);
		controller.SendMessage("Pitch", SendMessageOptions.DontRequireReceiver);
		Assert.Equal(1f, audio.pitch);
		Controller.speed = 8;
	}
}
