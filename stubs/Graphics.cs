// Stand-in for Unity's rendering, IMGUI and 2D physics types that the game's scripts use. Nothing is
// rendered: textures are blank placeholders with a name, and each IMGUI label and button that would
// be drawn is recorded for the host to print.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object { }

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = Color.white;
		public Rect pixelInset;
	}

	public class Animation : Behaviour
	{
		public void Play() => Engine.Log("Animation " + gameObject.name);
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUILayoutOption
	{
		internal float size;
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);

		internal static List<string> Drawn = new List<string>();
		internal static string Pressed;
		/// <summary>The areas open now; an area of no size hides what is drawn in it.</summary>
		internal static Stack<Rect> Areas = new Stack<Rect>();

		internal static bool Visible => Areas.All(r => r.width > 0 && r.height > 0);

		public static void BeginGroup(Rect position) => Areas.Push(position);

		public static void EndGroup() => Areas.Pop();
	}

	public static class GUILayout
	{
		public static GUILayoutOption Width(float width) => new GUILayoutOption { size = width };

		public static GUILayoutOption Height(float height) => new GUILayoutOption { size = height };

		public static Rect Window(int id, Rect clientRect, GUI.WindowFunction func, string text)
		{
			GUI.Areas.Push(clientRect);
			func(id);
			GUI.Areas.Pop();
			return clientRect;
		}

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			GUI.Areas.Push(new Rect(scrollPosition.x, scrollPosition.y, options[0].size, options[1].size));
			if (GUI.Visible)
				GUI.Drawn.Add("scroll view " + options[0].size + "x" + options[1].size + " at y " + scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView() => GUI.Areas.Pop();

		public static void Label(string text, GUIStyle style)
		{
			if (GUI.Visible)
				GUI.Drawn.Add("label \"" + text + "\" size " + style.fontSize + " in " + GUI.Areas.Last());
		}

		/// <summary>True once, when the host has pressed the button with this text.</summary>
		public static bool Button(string text, GUIStyle style)
		{
			if (!GUI.Visible)
				return false;
			GUI.Drawn.Add("button \"" + text + "\"");
			if (text != GUI.Pressed)
				return false;
			GUI.Pressed = null;
			return true;
		}
	}

	public class Camera
	{
		public static Camera main => new Camera();

		/// <summary>An orthographic camera at the origin: screen pixels are world units.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) => position;
	}

	public class Collider2D : Behaviour { }

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public struct Ray { }

	public static class Physics2D
	{
		/// <summary>Hits the collider of the object under the pointer, if it has one.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) =>
			new RaycastHit2D { collider = Engine.Pointer ? Engine.Pointer.GetComponent<Collider2D>() : null };
	}
}
