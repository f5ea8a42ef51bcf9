// Plain stand-in for the game engine (see README): the immediate-mode GUI records what it is
// asked to show (the lists are extras, read by the host's part); nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>Texts shown by Label and TextField in the current OnGUI pass.</summary>
		public static readonly List<string> texts = new List<string>();

		/// <summary>Textures drawn in the current OnGUI pass.</summary>
		public static readonly List<Texture> textures = new List<Texture>();

		public static Color color = Color.white;

		public static int depth;

		public static void Label(Rect position, string text)
		{
			texts.Add(text);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			texts.Add(text);
		}

		public static string TextField(Rect position, string text, GUIStyle style)
		{
			texts.Add(text);
			return text;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			textures.Add(image);
		}

		internal static void BeginPass()
		{
			texts.Clear();
			textures.Clear();
		}
	}

	public static class GUIUtility
	{
		/// <summary>Turns the renderer's GUI matrix; there is no renderer.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
		}
	}

	public class GUIStyle
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public Texture texture;

		/// <summary>True when the screen point (pixels, origin bottom left) is inside pixelInset.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			return screenPosition.x >= pixelInset.x && screenPosition.x <= pixelInset.x + pixelInset.width
				&& screenPosition.y >= pixelInset.y && screenPosition.y <= pixelInset.y + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public Color color;
	}

	/// <summary>The editor's scene drawing; does nothing here.</summary>
	public static class Gizmos
	{
		public static Color color;

		public static void DrawCube(Vector3 center, Vector3 size)
		{
		}

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}
	}
}
