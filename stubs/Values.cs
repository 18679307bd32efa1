// Stand-in for Unity's value types and maths helpers that the game's scripts use.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1);
		public static Color red => new Color(1, 0, 0);
		public static Color yellow => new Color(1, 1, 0);
		public static Color green => new Color(0, 1, 0);

		/// <summary>
		/// Names red, yellow and green and rounds to two decimals; Unity always prints RGBA with
		/// three decimals.
		/// </summary>
		public override string ToString() =>
			Equals(red) ? "red" : Equals(yellow) ? "yellow" : Equals(green) ? "green"
			: string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Bare numbers here; Unity labels x, y, width and height, with two decimals.
		/// </summary>
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, width, height);
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>An int from min up to, not including, max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
