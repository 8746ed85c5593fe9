// Stand-in for the Unity engine's Mathf: float maths helpers (angles in degrees unless the name says radians).
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;

		public static float Abs (float value)
		{
			return Math.Abs (value);
		}

		public static int Abs (int value)
		{
			return Math.Abs (value);
		}

		public static float Sin (float radians)
		{
			return (float)Math.Sin (radians);
		}

		public static float Cos (float radians)
		{
			return (float)Math.Cos (radians);
		}

		public static float Acos (float value)
		{
			return (float)Math.Acos (value);
		}

		public static float Atan2 (float y, float x)
		{
			return (float)Math.Atan2 (y, x);
		}

		public static float Clamp (float value, float min, float max)
		{
			if (value < min)
			{
				return min;
			}
			return value > max ? max : value;
		}

		public static float Clamp01 (float value)
		{
			return Clamp (value, 0f, 1f);
		}

		public static float LerpUnclamped (float a, float b, float t)
		{
			return a + (b - a) * t;
		}

		// Like Lerp, but goes the short way round when the angles wrap at 360 degrees.
		public static float LerpAngle (float a, float b, float t)
		{
			return a + DeltaAngle (a, b) * Clamp01 (t);
		}

		// The shortest signed difference from current to target, in -180..180 degrees.
		public static float DeltaAngle (float current, float target)
		{
			float delta = Repeat (target - current, 360f);
			if (delta > 180f)
			{
				delta -= 360f;
			}
			return delta;
		}

		// Wraps t into 0..length (like a modulo that is never negative).
		public static float Repeat (float t, float length)
		{
			return Clamp (t - (float)Math.Floor (t / length) * length, 0f, length);
		}
	}
}
