// Stand-in for the Unity engine's Vector3: a 3D point, direction or scale with the arithmetic the game, engine and tweens use.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A 3D float vector where, as in Unity, == is approximate but Equals is exact, so two vectors
	/// can be == yet distinct dictionary keys.
	/// </summary>
	public struct Vector3 : IEquatable<Vector3>
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y)
		{
			this.x = x;
			this.y = y;
			z = 0f;
		}

		public static Vector3 zero
		{
			get { return new Vector3 (0f, 0f, 0f); }
		}

		public static Vector3 one
		{
			get { return new Vector3 (1f, 1f, 1f); }
		}

		public static Vector3 down
		{
			get { return new Vector3 (0f, -1f, 0f); }
		}

		public static Vector3 back
		{
			get { return new Vector3 (0f, 0f, -1f); }
		}

		public float sqrMagnitude
		{
			get { return x * x + y * y + z * z; }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt (x * x + y * y + z * z); }
		}

		public void Set (float newX, float newY, float newZ)
		{
			x = newX;
			y = newY;
			z = newZ;
		}

		public static Vector3 Scale (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z);
		}

		// t is clamped to 0..1.
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return LerpUnclamped (a, b, Mathf.Clamp01 (t));
		}

		public static Vector3 LerpUnclamped (Vector3 a, Vector3 b, float t)
		{
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator - (Vector3 a)
		{
			return new Vector3 (-a.x, -a.y, -a.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		// Approximate, like Unity: equal when the squared distance is below 1e-10 (distance below 1e-5).
		public static bool operator == (Vector3 a, Vector3 b)
		{
			return (a - b).sqrMagnitude < 1e-10f;
		}

		public static bool operator != (Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public bool Equals (Vector3 other)
		{
			return x.Equals (other.x) && y.Equals (other.y) && z.Equals (other.z);
		}

		public override bool Equals (object other)
		{
			return other is Vector3 && Equals ((Vector3)other);
		}

		public override int GetHashCode ()
		{
			// Unity XORs shifted component hashes instead; HashCode.Combine here is seeded per
			// process, so hash values differ between runs.
			return HashCode.Combine (x, y, z);
		}
	}
}
