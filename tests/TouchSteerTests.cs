/*
 * Drives the carAnd touch controls and the side and exit buttons with simulated touches. It checks
 * torque, brake, steer angle, button placement, the visibility flags and the quit request, and
 * captures console output to confirm the touch log line.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Program;

public class TouchSteerTests
{
	/// <summary>
	/// A Began touch far from every button, standing for input that presses nothing.
	/// </summary>
	private static readonly Touch Elsewhere = new Touch { position = new Vector2(1000, 1000), phase = TouchPhase.Began };

	[Fact]
	public void GasDrivesAfterABrakeAndTheSteerButtonsTurnBothWays()
	{
		Engine.Reset();
		GameObject car = Car("car");
		WheelCollider[] wheels = car.GetComponentsInChildren<WheelCollider>();
		carAnd control = car.AddComponent<carAnd>();
		control.fl = wheels[0];
		control.fr = wheels[1];
		control.rl = wheels[2];
		control.rr = wheels[3];
		control.gas = Button("gas", 0);
		control.sterL = Button("sterL", 300);
		control.sterR = Button("sterR", 600);
		car.AddComponent<guiTouch>().gas = control.gas;
		// With only that touch, the car brakes at 30, with no drive, and steers straight.
		Input.SetTouches(Elsewhere);
		Engine.Frame();
		Assert.Equal((0f, 30f, 0f), (control.rl.motorTorque, control.rr.brakeTorque, control.fl.steerAngle));
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// A held gas touch drives at 30 and releases the brake. Lifting the touch drops drive back
		// to 0.
		Input.SetTouches(Touching(control.gas, TouchPhase.Stationary));
		Engine.Frame();
		Assert.Equal((30f, 0f), (control.rr.motorTorque, control.rl.brakeTorque));
		Assert.Contains("Jari dikesan", output.ToString());
		Input.SetTouches();
		Engine.Frame();
		Assert.Equal(0f, control.rl.motorTorque);
		// The left and right buttons turn both front wheels to -35 and 35. Lifting the touch or
		// touching elsewhere centres them.
		Input.SetTouches(Touching(control.sterL, TouchPhase.Began));
		Engine.Frame();
		Assert.Equal((-35f, -35f), (control.fl.steerAngle, control.fr.steerAngle));
		Input.SetTouches();
		Engine.Frame();
		Assert.Equal((0f, 0f), (control.fl.steerAngle, control.fr.steerAngle));
		Input.SetTouches(Touching(control.sterR, TouchPhase.Began));
		Engine.Frame();
		Assert.Equal((35f, 35f), (control.fl.steerAngle, control.fr.steerAngle));
		Input.SetTouches(Elsewhere);
		Engine.Frame();
		Assert.Equal((0f, 0f), (control.fl.steerAngle, control.fr.steerAngle));
	}

	[Fact]
	public void SideButtonsArePlacedAndShownAndExitQuitsOnlyOnATouchOnIt()
	{
		Engine.Reset();
		GUITexture left = Button("left", 0);
		left.gameObject.AddComponent<guitL>();
		GUITexture right = Button("right", 0);
		right.gameObject.AddComponent<guitR>();
		GUITexture exit = Button("exit", 600);
		exit.gameObject.AddComponent<scriptExit>();
		// The side buttons start hidden; after one frame their scripts have placed and shown them,
		// and the exit button is placed too.
		left.enabled = right.enabled = false;
		Input.SetTouches(Elsewhere);
		Engine.Frame();
		Assert.Equal((-240f, 1060f, -40f), (left.pixelInset.x, right.pixelInset.x, exit.pixelInset.x));
		Assert.True(left.enabled && right.enabled && exit.enabled);
		Assert.False(Application.quitRequested);
		// Clearing the static ShowGUI flags hides both side buttons on the next frame, and a Began
		// touch on exit requests quit.
		guitL.ShowGUI = guitR.ShowGUI = false;
		Input.SetTouches(Touching(exit, TouchPhase.Began));
		Engine.Frame();
		Assert.False(left.enabled || right.enabled);
		Assert.True(Application.quitRequested);
	}
}
