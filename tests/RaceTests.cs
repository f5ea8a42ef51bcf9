/*
 * Covers the race start and the touch-driven player car. It checks the intro camera starting the
 * lamps and handing over, the gas-pedal rev that sets rear grip before the green light, the
 * launch, the speed cap, gear shifts, HUD text and field of view, the engine knockout, and a
 * second touch script on the same layout. WaitingCar and the pitch check are shared with
 * KeyboardCarTests, and Hold keeps a button pressed for a set number of seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class RaceTests
{
	[Fact]
	public void IntroCameraStartsTheLightsAndHandsOverAfterFourSeconds()
	{
		Engine.Reset();
		startLunch lights = StartLights();
		Light[] lamps = { lights.cahaya, lights.cahaya1, lights.cahaya2, lights.cahaya3, lights.cahaya4 };
		GameObject intro = new GameObject("introCamera");
		intro.AddComponent<Camera>();
		intro.AddComponent<startt>().ready = lights.gameObject;
		Camera main = Part<Camera>("mainCamera", null);
		main.enabled = false;
		intro.AddComponent<camMove>().main = main;
		// Holds the frame at which each lamp was first seen lit; 0 means not yet.
		int[] litAt = new int[5];
		// 13 seconds of frames covers all five lamps lighting and the camera hand-over.
		for (int frame = 1; frame <= 13 * 60; frame++)
		{
			Engine.Frame();
			for (int lamp = 0; lamp < 5; lamp++)
				if (lamps[lamp].enabled && litAt[lamp] == 0)
					litAt[lamp] = frame;
			// The intro camera must still exist, with the main camera off, one frame before the
			// four-second mark. At frame 240 it is gone and the main camera is on.
			if (frame == 4 * 60 - 1)
				Assert.True(intro && !main.enabled);
			if (frame == 4 * 60)
				Assert.True(!intro && main.enabled);
		}
		// startt enables startLunch in frame 1; its Start runs in frame 2 at 1/60 s, and the other
		// lamps light as the time reaches 5, 6, 7 and 8 s after that.
		Assert.Equal(new[] { 2, 1 + 5 * 60, 1 + 6 * 60, 1 + 7 * 60, 1 + 8 * 60 }, litAt);
		// With every lamp lit, lamp4 and lamp3 carry the lit materials. One more frame turns all
		// lamps off and restores the original materials.
		Assert.Same(lights.mat1, lights.lamp4.renderer.material);
		Assert.Same(lights.mat, lights.lamp3.renderer.material);
		Engine.Run(1 / 60f);
		Assert.DoesNotContain(lamps, lamp => lamp.enabled);
		Assert.Equal((lights.matOri, lights.matOri1), (lights.lamp.renderer.material, lights.lamp4.renderer.material));
	}

	/// <summary>The player's car in a new scene, waiting for the green light.</summary>
	internal static guit WaitingCar()
	{
		Engine.Reset();
		Light green = Part<Light>("green", null);
		// With the light off, the car can rev but stays held until a test turns the light green.
		green.enabled = false;
		return PlayerCar(green);
	}

	/// <summary>Holds the button placed by the script's Start (run in the frame before).</summary>
	private static void Hold(GUITexture button, float seconds)
	{
		Engine.Frame();
		Input.SetTouches(Touching(button, TouchPhase.Began));
		Engine.Frame();
		Input.SetTouches(Touching(button, TouchPhase.Stationary));
		// The Began frame already counts as held, so one frame is taken off the rest: for 0.2 s
		// that is 1 + 11 = 12 frames.
		Engine.Run(seconds - 1 / 60f);
		Input.SetTouches();
	}

	[Fact]
	public void TouchCarRevsLaunchesDrivesToTheCapShiftsAndShowsItsHud()
	{
		guit drive = WaitingCar();
		// A one-second rev before the green light is expected to raise rear stiffness to 2.05,
		// show gear 1 and speed 0, and hold the car with 30 brake.
		Hold(drive.padelGas, 1);
		Engine.Frame();
		Assert.Equal(2.05f, drive.rl.forwardFriction.stiffness, 3);
		Assert.Equal(new[] { "1", "0" }, GUI.texts);
		Assert.Equal((0f, 30f), (drive.rr.motorTorque, drive.rl.brakeTorque));
		Assert.Same(drive.brakeL, drive.BraL1.renderer.material);
		// The green light lets the car launch at 448 torque and hides the gas pedal.
		drive.greenLight.enabled = true;
		Engine.Frame();
		Assert.Equal((448f, 0f, false), (drive.rl.motorTorque, drive.rr.brakeTorque, drive.padelGas.enabled));
		// At speed 11 in gear 1 the car is over the cap, so drive cuts to 0 and the brake returns
		// to 30.
		drive.rigidbody.velocity = new Vector3(0, 0, 11);
		Engine.Frame();
		Assert.Equal((0f, 30f, 65.5f), (drive.rr.motorTorque, drive.rl.brakeTorque, drive.cam.fieldOfView));
		// The frame with a Began touch on gear up narrows the view to 64. Once the touch is
		// released, gear 2 applies 320 torque, the view returns to 65.5 and the HUD reads 2 and
		// 11.
		Input.SetTouches(Touching(drive.gearUp, TouchPhase.Began));
		Engine.Frame();
		Assert.Equal(64f, drive.cam.fieldOfView);
		Input.SetTouches();
		Engine.Frame();
		Assert.Same(drive.brakeR1, drive.BraR.renderer.material);
		Assert.Equal((2, 320f, 65.5f), (drive.curGear, drive.rl.motorTorque, drive.cam.fieldOfView));
		Assert.Equal(new[] { "2", "11" }, GUI.texts);
		Tap(drive.gearDown);
		Assert.Equal(1, drive.curGear);
		// Five seconds later the rear grip has fallen back to 1.85.
		Engine.Run(5);
		Assert.Equal(1.85f, drive.rl.forwardFriction.stiffness, 3);
	}

	[Fact]
	public void TouchCarKeepsItsGearsInRangeAndItsRevFallsBack()
	{
		guit drive = WaitingCar();
		Hold(drive.padelGas, 0.2f);
		Engine.Run(2 / 60f);
		// Twelve frames held give 0.6; released, it falls 0.1 a frame and ends just below zero.
		Assert.Equal(0.5f, drive.rr.forwardFriction.stiffness, 3);
		Engine.Run(1f);
		Assert.Equal(-0.1f, drive.rr.forwardFriction.stiffness, 3);
		// Five taps each way, more than the gears, keep the gear within 0 to 4.
		for (int tap = 0; tap < 5; tap++)
			Tap(drive.gearUp);
		Assert.Equal(4, drive.curGear);
		for (int tap = 0; tap < 5; tap++)
			Tap(drive.gearDown);
		Assert.Equal(0, drive.curGear);
		PitchHoldsWhileTheNextSoundPlays(drive.engine, drive.enginePart, drive.rigidbody);
	}

	/// <summary>The engine clips play one after another, so the pitch set after one sequence holds
	/// while the next plays, though the speed changes.</summary>
	internal static void PitchHoldsWhileTheNextSoundPlays(AudioClip engine, Transform enginePart, Rigidbody car)
	{
		// Each clip is set to one second. The pitch is sampled after 2.5 s and must not change in
		// the frame after the speed jumps to 5.
		engine.length = 1;
		Engine.Run(2.5f);
		float pitch = enginePart.audio.pitch;
		car.velocity = new Vector3(0, 0, 5);
		Engine.Frame();
		Assert.Equal(pitch, enginePart.audio.pitch);
	}

	[Fact]
	public void TouchCarEngineKnocksOutAfterAboutFiftyFramesAboveTheCapAndMenuLoadsFiveSecondsLater()
	{
		Engine.Reset();
		// The light is already green and speed 30 is above the cap, so the test expects the engine
		// to knock out within 50 to 52 frames.
		guit drive = PlayerCar(Part<Light>("green", null));
		drive.rigidbody.velocity = new Vector3(0, 0, 30);
		int frames = 0;
		while (!GUI.texts.Contains("ENGINE KNOCKOUT !!!"))
		{
			Engine.Frame();
			frames++;
		}
		Assert.InRange(frames, 50, 52);
		// The menu loads five seconds after the knockout: not at 4.9 s, but at 5.0 s.
		Engine.Run(4.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void TouchCarVariantRevsDrivesShiftsAndShowsItsOwnHud()
	{
		guit layout = WaitingCar();
		Light green = layout.greenLight;
		// The first touch script is turned off so that only guit1 drives, using the colliders,
		// buttons, lights and materials copied from it.
		layout.enabled = false;
		guit1 drive = Blank(layout.gameObject.AddComponent<guit1>());
		drive.car = layout.car;
		drive.cam = layout.cam;
		drive.curTorque = layout.curTorque;
		drive.greenLight = green;
		drive.rl = layout.rl;
		drive.rr = layout.rr;
		drive.enginePart = drive.blowPart = layout.transform;
		drive.BraL = layout.BraL;
		drive.BraR = layout.BraR;
		drive.tmb = layout.tmb;
		drive.padelGas = layout.padelGas;
		drive.padelGasP = layout.padelGasP;
		drive.gearUp = layout.gearUp;
		drive.gearUpP = layout.gearUpP;
		drive.gearDown = layout.gearDown;
		drive.gearDownP = layout.gearDownP;
		Hold(drive.padelGas, 1);
		Engine.Frame();
		Assert.Equal(2.05f, drive.rl.forwardFriction.stiffness, 3);
		Assert.Equal(30f, drive.rr.brakeTorque);
		// guit1 places its own buttons: gear up at x 1060 and tmb at (20, 630).
		Assert.Equal((1060f, 20f, 630f), (drive.gearUp.pixelInset.x, drive.tmb.pixelInset.x, drive.tmb.pixelInset.y));
		green.enabled = true;
		Engine.Frame();
		Assert.Equal((448f, false), (drive.rl.motorTorque, drive.padelGas.enabled));
		drive.rigidbody.velocity = new Vector3(0, 0, 11);
		// A tap at speed 11 reaches gear 2 at once. Speed 15 is then over gear 2's cap, which cuts
		// drive and brakes with 30.
		Tap(drive.gearUp);
		Assert.Equal((2, 65.5f), (drive.curGear, drive.cam.fieldOfView));
		Assert.Same(drive.brakeL1, drive.BraL.renderer.material);
		Assert.Equal(new[] { "2", "11" }, GUI.texts);
		drive.rigidbody.velocity = new Vector3(0, 0, 15);
		Engine.Frame();
		Assert.Equal((0f, 30f), (drive.rr.motorTorque, drive.rl.brakeTorque));
		Engine.Run(5);
		// After five seconds this script's grip is 1.95, not the 1.85 of the first script.
		Assert.Equal(1.95f, drive.rr.forwardFriction.stiffness, 3);
	}
}
