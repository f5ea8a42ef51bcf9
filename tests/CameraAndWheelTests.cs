/*
 * Checks the follow camera, the finish camera and the wheel alignment script. It runs many
 * simulated frames and then compares end positions, rotations and spawned skid objects within a
 * small tolerance.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Program;

public class CameraAndWheelTests
{
	/// <summary>
	/// Compares by distance instead of exact equality, because positions reached over many frames
	/// carry float rounding; the failure message prints the actual vector.
	/// </summary>
	private static void AssertNear(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, actual.x + " " + actual.y + " " + actual.z);
	}

	[Fact]
	public void FollowCameraSettlesBehindAndAboveTheCarLookingAtItAndTheFinishCameraTurnsToTheCar()
	{
		Engine.Reset();
		Transform car = Part<Transform>("car", null);
		car.position = new Vector3(10, 0, 0);
		// Turned 90 degrees about y, the car faces +x, so the camera is expected to settle behind
		// it toward -x, at x = 10 - 6.4 = 3.6 and y 2.24.
		car.rotation = Quaternion.Euler(0, 90, 0);
		camFollowExt follow = Part<camFollowExt>("camera", null);
		follow.car = car;
		follow.transform.position = new Vector3(0, 10, -30);
		camChangeFinish finishCamera = new GameObject("finishCamera").AddComponent<camChangeFinish>();
		finishCamera.cam1 = Part<Camera>("cam1", null);
		finishCamera.cam1.transform.position = new Vector3(0, 0, 0);
		finishCamera.Car = car;
		// The test expects ten seconds to be enough for both cameras to settle.
		Engine.Run(10f);
		AssertNear(new Vector3(10 - 6.4f, 2.24f, 0), follow.transform.position);
		AssertNear((car.position - follow.transform.position).normalized, follow.transform.rotation * Vector3.forward);
		// cam1 sits at the origin and the car at x 10, so turning to the car means facing +x.
		AssertNear(new Vector3(1, 0, 0), finishCamera.cam1.transform.rotation * Vector3.forward);
	}

	[Fact]
	public void WheelSitsOnTheGroundOrHangsInTheAirTurnsSpinsAndLeavesSkidsAboveSlipTwo()
	{
		Engine.Reset();
		WheelCollider collider = Part<WheelCollider>("collider", null);
		collider.radius = 0.3f;
		collider.suspensionDistance = 0.5f;
		collider.transform.position = new Vector3(0, 0.6f, 0);
		collider.steerAngle = 30;
		collider.rpm = 10;
		collider.groundHit.sidewaysSlip = 2;
		WheelAlignment_Script wheel = Part<WheelAlignment_Script>("wheel", null);
		wheel.CorrespondingCollider = collider;
		wheel.SlipPrefab = new GameObject("skid");
		Engine.Run(31 / 60f);
		AssertNear(new Vector3(0, 0.3f, 0), wheel.transform.position);
		// 10 rpm turn the wheel 1 degree a frame: 30 after the first 30 frames.
		AssertNear(new Vector3(30, 30, 0), wheel.transform.eulerAngles);
		// Only the prefab itself: a slip of 2 leaves no skid.
		Assert.Single(Engine.scene, o => o.name == "skid");
		// Raised to y 2, the wheel is expected to hang at 2 - 0.5 = 1.5, one suspension distance
		// below the collider. A slip of magnitude 2.5 spawns a skid at the hit point.
		collider.transform.position = new Vector3(0, 2, 0);
		collider.groundHit = new WheelHit { point = new Vector3(1, 0, 2), sidewaysSlip = -2.5f };
		Engine.Frame();
		AssertNear(new Vector3(0, 1.5f, 0), wheel.transform.position);
		AssertNear(new Vector3(1, 0, 2), Engine.scene.Last(o => o.name == "skid").transform.position);
		// Two objects are named skid: the prefab itself and the single copy spawned above.
		Assert.Equal(2, Engine.scene.Count(o => o.name == "skid"));
	}
}
