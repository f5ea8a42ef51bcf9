// Plain stand-in for the game engine (see README): physics, rendering, light, camera and sound
// components as plain values; nothing is simulated, drawn or played.
namespace UnityEngine
{
	public class Light : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Vector3 centerOfMass;
	}

	public class Collider : Component
	{
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public struct WheelHit
	{
		public Vector3 point;

		public float sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;
		public float radius;
		public float suspensionDistance;
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
		public float rpm;
		public WheelFrictionCurve forwardFriction;

		/// <summary>The contact that GetGroundHit gives (an extra, set by the host's part).</summary>
		public WheelHit groundHit;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = groundHit;
			return true;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>The world is the ground plane y = 0: a ray that reaches it within the distance hits there.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			Vector3 unit = direction.normalized;
			if (unit.y >= 0 || origin.y < 0 || origin.y / -unit.y > distance)
				return false;
			hitInfo.point = origin + unit * (origin.y / -unit.y);
			return true;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		public float panLevel;

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;

		public bool isPlaying;

		public bool Play()
		{
			isPlaying = true;
			return true;
		}
	}
}
