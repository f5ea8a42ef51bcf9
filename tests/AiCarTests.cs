/*
 * Drives the AI car, its two steering scripts and its finish trigger through Engine.Frame and
 * Engine.Run after an Engine.Reset. After each step the tests read the wheel torques, gear, steer
 * angles and enabled flags the scripts leave behind, so the order of setting inputs and stepping
 * is part of what is checked.
 */
using UnityEngine;
using Xunit;
using static Program;

public class AiCarTests
{
	[Fact]
	public void AiHoldsDrivesShiftsSteersAlongWaypointsAndStops()
	{
		Engine.Reset();
		Light green = Part<Light>("green", null);
		// The green light starts off, so the first frame shows the car held at the start.
		green.enabled = false;
		AiEngine engine = AiCar(green);
		// A one-second engine clip means the clip started in the first frame is still playing a
		// frame later, which is why the pitch can be compared after the second frame.
		engine.sound.length = 1;
		Engine.Frame();
		// Held with gear[0] against the brake; gear 0's cap is 0, so it has already shifted to 1.
		Assert.Equal((600f, 50f, 1), (engine.rl.motorTorque, engine.rr.brakeTorque, engine.curGear));
		float pitch = engine.enginePart.audio.pitch;
		green.enabled = true;
		Engine.Frame();
		// i rises as it drives, but the engine clip begun a frame ago plays on at its pitch.
		Assert.Equal((448f, 0f, pitch), (engine.rr.motorTorque, engine.rl.brakeTorque, engine.enginePart.audio.pitch));
		// 4480 / 448 gives a forward speed of 10, which the test expects to move the car from gear
		// 1 to gear 2 in the next frame.
		engine.rigidbody.velocity = new Vector3(0, 0, 4480f / 448);
		Engine.Frame();
		Assert.Equal(2, engine.curGear);

		jalan steer = engine.gameObject.AddComponent<jalan>();
		steer.fl = engine.fl;
		steer.fr = engine.rl;
		steer.waypointContainer = new GameObject("waypoints");
		// Waypoint a lies along z and b along x, so the expected angle is 0 toward a and 350
		// toward b.
		Part<Transform>("a", steer.waypointContainer).position = new Vector3(0, 0, 10);
		Part<Transform>("b", steer.waypointContainer).position = new Vector3(10, 0, 0);
		float[] angles = new float[4];
		for (int frame = 0; frame < angles.Length; frame++)
		{
			Engine.Frame();
			angles[frame] = steer.fl.steerAngle;
		}
		// a, b, b again (the container's slot keeps the last child), then a after the wrap.
		Assert.Equal(new float[] { 0, 350, 350, 0 }, angles);

		flatAI path = engine.gameObject.AddComponent<flatAI>();
		path.wheelFL = engine.fl;
		path.wheelFR = engine.rl;
		path.pathGroup = Part<Transform>("path", null);
		Part<Transform>("p", path.pathGroup.gameObject).position = new Vector3(10, 0, 10);
		Part<Transform>("q", path.pathGroup.gameObject).position = new Vector3(0, 0, 100);
		// The waypoint steerer is turned off so that from here on only flatAI sets the wheel
		// angles.
		steer.enabled = false;
		Engine.Frame();
		// With p at (10, 0, 10) the test expects 15 divided by the square root of 2, about 10.607
		// degrees, on the wheel.
		Assert.Equal(15 / System.Math.Sqrt(2), path.wheelFR.steerAngle, 3);
		Engine.Frame();
		// By the second frame the target has moved on to q at index 1, and the expected angle is
		// 0.
		Assert.Equal((0f, 1), (path.wheelFL.steerAngle, path.currentPathObj));

		GameObject finishLine = new GameObject("aiFinish");
		finishLine.AddComponent<stopAI>().AI = engine.gameObject;
		// The test expects an OnTriggerExit carrying the AI car's collider to disable its engine
		// component.
		finishLine.SendMessage("OnTriggerExit", engine.GetComponent<Collider>());
		Assert.False(engine.enabled);
	}

	[Fact]
	public void WayPointRegistersTheStartAndHandsOnWithinSixUnits()
	{
		Engine.Reset();
		WayPoint first = Part<WayPoint>("first", null);
		// isStart is expected to make this point WayPoint.start after one frame.
		first.isStart = true;
		first.next = Part<WayPoint>("second", null);
		first.next.transform.position = new Vector3(0, 0, 50);
		Engine.Frame();
		Assert.Same(first, WayPoint.start);
		// A car exactly 6 units from the first point still aims at it (z 0); at 5.9 units the
		// target hands on to the next point at z 50.
		Assert.Equal(0f, first.CalculateTargetPosition(new Vector3(0, 0, 6)).z);
		Assert.Equal(50f, first.CalculateTargetPosition(new Vector3(0, 0, 5.9f)).z);
	}

	[Fact]
	public void AiCutsDriveAboveTheCapOrOffTheGroundAndStopsShiftingAtTheLastGear()
	{
		Engine.Reset();
		Light green = Part<Light>("green", null);
		AiEngine engine = AiCar(green);
		// Starting in gear 4 shows that the gear stays at 4 and does not shift past it.
		engine.curGear = 4;
		// 4480 / 160 + 1 = 29, one above the speed the test treats as gear 4's cap, so it expects
		// both drive and brake torque to read 0.
		engine.rigidbody.velocity = new Vector3(0, 0, 4480f / 160 + 1);
		Engine.Run(0.05f);
		Assert.Equal((0f, 0f, 4), (engine.rl.motorTorque, engine.rl.brakeTorque, engine.curGear));
		engine.rigidbody.velocity = new Vector3(0, 0, 1);
		// A front-left ground hit at y 0.5 counts as off the ground here and cuts rear torque to
		// 0. At y 0.01 the torque returns to 160.
		engine.fl.groundHit.point = new Vector3(0, 0.5f, 0);
		Engine.Run(0.05f);
		Assert.Equal(0f, engine.rr.motorTorque);
		engine.fl.groundHit.point = Vector3.up * 0.01f;
		Engine.Run(0.05f);
		Assert.Equal(160f, engine.rr.motorTorque);
	}
}
