// Stand-in for the Unity engine's Vector2: a 2D point or direction with the arithmetic the game scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero
		{
			get { return new Vector2 (0f, 0f); }
		}

		public static Vector2 up
		{
			get { return new Vector2 (0f, 1f); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt (x * x + y * y); }
		}

		// Unit vector in the same direction; zero when the vector is too short to normalise (as in Unity).
		public Vector2 normalized
		{
			get
			{
				float length = magnitude;
				return length > 1e-5f ? new Vector2 (x / length, y / length) : zero;
			}
		}

		public static float Distance (Vector2 a, Vector2 b)
		{
			return (a - b).magnitude;
		}

		public static float Dot (Vector2 a, Vector2 b)
		{
			return a.x * b.x + a.y * b.y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b)
		{
			return new Vector2 (a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator - (Vector2 a, Vector2 b)
		{
			return new Vector2 (a.x - b.x, a.y - b.y);
		}

		public static Vector2 operator * (Vector2 a, float d)
		{
			return new Vector2 (a.x * d, a.y * d);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0f);
		}
	}
}
