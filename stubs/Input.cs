// Plain stand-in for the game engine (see README): input that the host's part sets (the setters
// are extras).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position { get; set; }

		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		private static Touch[] current = new Touch[0];

		private static readonly HashSet<string> held = new HashSet<string>();

		private static readonly HashSet<string> pressed = new HashSet<string>();

		private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Touch[] touches { get { return (Touch[])current.Clone(); } }

		public static int touchCount { get { return current.Length; } }

		public static Touch GetTouch(int index)
		{
			return current[index];
		}

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		public static bool GetButton(string buttonName)
		{
			return held.Contains(buttonName);
		}

		public static bool GetKeyDown(string name)
		{
			return pressed.Contains(name);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		/// <summary>The touches on the screen from now on.</summary>
		public static void SetTouches(params Touch[] touches)
		{
			current = touches;
		}

		/// <summary>Holds or releases a key or button.</summary>
		public static void SetKey(string name, bool down)
		{
			if (down)
				held.Add(name);
			else
				held.Remove(name);
		}

		/// <summary>Presses a key during the next frame only.</summary>
		public static void PressKey(string name)
		{
			pressed.Add(name);
		}

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void EndFrame()
		{
			pressed.Clear();
		}

		internal static void Reset()
		{
			current = new Touch[0];
			held.Clear();
			pressed.Clear();
			axes.Clear();
		}
	}
}
