/*
 * Builds a keyboard-driven car on the waiting touch car from RaceTests and checks its torque,
 * braking, gear limits, speed readout, HUD colours and textures, camera field of view and engine
 * pitch.
 */
using UnityEngine;
using Xunit;
using static Program;

public class KeyboardCarTests
{
	/// <summary>
	/// Reuses the waiting car so the keyboard script shares that car's wheel colliders, torque
	/// curve and transform.
	/// </summary>
	private static newEngine KeyboardCar()
	{
		guit saja = RaceTests.WaitingCar();
		newEngine keys = Blank(saja.gameObject.AddComponent<newEngine>());
		keys.saja = saja;
		keys.rl = saja.rl;
		keys.rr = saja.rr;
		keys.curTorque = saja.curTorque;
		keys.gu = Part<GUIText>("gu", null);
		keys.gu1 = Part<GUIText>("gu1", null);
		keys.top = Button("top", 0);
		keys.enginePart = keys.blow = saja.transform;
		keys.cam = Part<Camera>("cam", null);
		keys.cam1 = Part<Camera>("cam1", null);
		return keys;
	}

	[Fact]
	public void KeyboardCarDrivesBrakesShiftsAndShowsItsHud()
	{
		newEngine keys = KeyboardCar();
		// Half the vertical axis with up held gives 300 torque in gear 0. Caps lock moves to gear
		// 1, where the same input gives 224.
		Input.SetAxis("Vertical", 0.5f);
		Input.SetKey("up", true);
		Engine.Frame();
		Assert.Equal((300f, 0f), (keys.rl.motorTorque, keys.rr.brakeTorque));
		Input.PressKey("caps lock");
		Engine.Frame();
		Assert.Equal((1, 224f), (keys.curGear, keys.rr.motorTorque));
		Input.SetKey("Jump", true);
		Input.SetKey("up", false);
		Engine.Frame();
		Assert.Equal(100f, keys.rl.brakeTorque);
		Input.SetKey("Jump", false);
		// At speed 11 the test expects drive cut to 0, brake at 448 / 3, both HUD texts red and
		// the max texture. At 9 the car drives again at half of 448, with a yellow HUD and the
		// idle texture.
		keys.rigidbody.velocity = new Vector3(0, 0, 11);
		Engine.Frame();
		Assert.Equal((0f, 448f / 3), (keys.rl.motorTorque, keys.rr.brakeTorque));
		Assert.Contains("11km/h", GUI.texts);
		Assert.Equal((Color.red, Color.red, keys.max), (keys.gu.color, keys.gu1.color, keys.top.texture));
		Assert.Equal((76.5f, 76.5f), (keys.cam.fieldOfView, keys.cam1.fieldOfView));
		keys.rigidbody.velocity = new Vector3(0, 0, 9);
		Engine.Frame();
		Assert.Equal((0.5f * 448, Color.yellow, keys.idle), (keys.rr.motorTorque, keys.gu.color, keys.top.texture));
		Assert.Contains(keys.idle, GUI.textures);
		// Its own engine source, apart from the one the touch car sets.
		keys.enginePart = Part<AudioSource>("engine", null).transform;
		RaceTests.PitchHoldsWhileTheNextSoundPlays(keys.engine, keys.enginePart, keys.rigidbody);
	}

	[Fact]
	public void KeyboardCarShiftsOnlyWithinItsGears()
	{
		newEngine keys = KeyboardCar();
		// Six presses each way, more than the gears, show the gear stopping at 4 going up and at 0
		// going down.
		for (int press = 0; press < 6; press++)
		{
			Input.PressKey("caps lock");
			Engine.Frame();
		}
		Assert.Equal(4, keys.curGear);
		for (int press = 0; press < 6; press++)
		{
			Input.PressKey("left ctrl");
			Engine.Frame();
		}
		Assert.Equal(0, keys.curGear);
	}
}
