// Plain stand-in for the game engine (see README): the frame loop, coroutines, time, screen and
// application records that the host's part drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's frame loop (an extra of the stand-in; the engine runs it itself).</summary>
	public static class Engine
	{
		internal const BindingFlags Flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		internal static readonly List<GameObject> objects = new List<GameObject>();

		/// <summary>The objects in the current scene.</summary>
		public static IEnumerable<GameObject> scene { get { return objects; } }

		private static readonly List<Routine> routines = new List<Routine>();

		private static int frames;

		/// <summary>The time in seconds, as the routines' waits are measured.</summary>
		private static double now { get { return frames / 60.0; } }

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
		}

		/// <summary>Runs one frame: Awake, Start, Update, LateUpdate, OnGUI, then time moves on and waits that are over resume.</summary>
		public static void Frame()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in objects.ToArray())
				foreach (Component component in gameObject.components)
					if (component is MonoBehaviour)
						behaviours.Add((MonoBehaviour)component);
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.awoken)
				{
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour && behaviour.enabled && !behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
			{
				if (message == "OnGUI")
					GUI.BeginPass();
				foreach (MonoBehaviour behaviour in behaviours)
					if (behaviour && behaviour.enabled)
						Call(behaviour, message);
			}
			frames++;
			Time.time = frames * Time.deltaTime;
			Input.EndFrame();
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.owner)
					routines.Remove(routine);
				else if (routine.resumeAt <= now + 1e-6)
					Step(routine);
			}
		}

		/// <summary>Runs frames for the given number of seconds.</summary>
		public static void Run(float seconds)
		{
			for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--)
				Frame();
		}

		/// <summary>Clears the scene and every static record for a new scene.</summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			frames = 0;
			Time.time = 0;
			Input.Reset();
			GUI.BeginPass();
			GUI.color = Color.white;
			GUI.depth = 0;
			Screen.SetResolution(1920, 1080, true);
			Application.loadedLevelName = "";
			Application.quitRequested = false;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Step(routine);
		}

		/// <summary>Runs a script method's result as a coroutine when it returns one.</summary>
		internal static void Started(Component owner, object result)
		{
			if (result is IEnumerator)
				StartCoroutine((MonoBehaviour)owner, (IEnumerator)result);
		}

		private static void Call(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, Flags, Type.EmptyTypes);
			if (method != null)
				Started(behaviour, method.Invoke(behaviour, null));
		}

		private static void Step(Routine routine)
		{
			if (!routine.steps.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
			routine.resumeAt = now + (wait == null ? 0 : wait.seconds);
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1f / 60f; } }

		public static float smoothDeltaTime { get { return deltaTime; } }

		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; private set; }

		public static int height { get; private set; }

		static Screen()
		{
			SetResolution(1920, 1080, true);
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Set by Quit (an extra: there is no process to end).</summary>
		public static bool quitRequested { get; internal set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("LoadLevel " + name);
		}

		public static void LoadLevelAdditive(string name)
		{
			Console.WriteLine("LoadLevelAdditive " + name);
		}

		public static void Quit()
		{
			quitRequested = true;
			Console.WriteLine("Quit");
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void Log(object message, Object context)
		{
			Console.WriteLine(message);
		}
	}
}
