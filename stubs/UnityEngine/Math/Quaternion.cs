// Stand-in for the Unity engine's Quaternion: a rotation, with Unity's Euler convention (Z, then X, then Y; degrees 0..360).
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion (0f, 0f, 0f, 1f); }
		}

		// Degrees around x, y and z in 0..360. Works on unnormalised quaternions too (every term scales with the squared length).
		// Angles within 1e-4 degrees of a whole degree are snapped to it, so rotations by whole angles read back exactly.
		public Vector3 eulerAngles
		{
			get
			{
				double qx = x, qy = y, qz = z, qw = w;
				double m01 = 2.0 * (qx * qy - qw * qz);
				double m02 = 2.0 * (qx * qz + qw * qy);
				double m10 = 2.0 * (qx * qy + qw * qz);
				double m11 = qw * qw - qx * qx + qy * qy - qz * qz;
				double m12 = 2.0 * (qy * qz - qw * qx);
				double m20 = 2.0 * (qx * qz - qw * qy);
				double m22 = qw * qw - qx * qx - qy * qy + qz * qz;
				double m00 = qw * qw + qx * qx - qy * qy - qz * qz;
				double cosX = Math.Sqrt (m10 * m10 + m11 * m11);
				double angleX = Math.Atan2 (-m12, cosX);
				double angleY, angleZ;
				if (cosX > 1e-6 * (qx * qx + qy * qy + qz * qz + qw * qw))
				{
					angleY = Math.Atan2 (m02, m22);
					angleZ = Math.Atan2 (m10, m11);
				}
				else
				{
					// Looking straight up or down: y and z turn about the same axis, so all of it goes to y.
					angleY = Math.Atan2 (-m20, m00);
					angleZ = 0.0;
				}
				return new Vector3 (ToDegrees (angleX), ToDegrees (angleY), ToDegrees (angleZ));
			}
		}

		// Rotation by z degrees around z, then x around x, then y around y.
		public static Quaternion Euler (float x, float y, float z)
		{
			double halfX = x * Math.PI / 360.0, halfY = y * Math.PI / 360.0, halfZ = z * Math.PI / 360.0;
			double sinX = Math.Sin (halfX), cosX = Math.Cos (halfX);
			double sinY = Math.Sin (halfY), cosY = Math.Cos (halfY);
			double sinZ = Math.Sin (halfZ), cosZ = Math.Cos (halfZ);
			return new Quaternion (
				(float)(cosY * sinX * cosZ + sinY * cosX * sinZ),
				(float)(sinY * cosX * cosZ - cosY * sinX * sinZ),
				(float)(cosY * cosX * sinZ - sinY * sinX * cosZ),
				(float)(cosY * cosX * cosZ + sinY * sinX * sinZ));
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		public static Quaternion Inverse (Quaternion rotation)
		{
			float sqrLength = rotation.x * rotation.x + rotation.y * rotation.y + rotation.z * rotation.z + rotation.w * rotation.w;
			if (sqrLength <= 0f)
			{
				return identity;
			}
			return new Quaternion (-rotation.x / sqrLength, -rotation.y / sqrLength, -rotation.z / sqrLength, rotation.w / sqrLength);
		}

		// Rotation b followed by rotation a.
		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point)
		{
			float x2 = rotation.x * 2f, y2 = rotation.y * 2f, z2 = rotation.z * 2f;
			float xx = rotation.x * x2, yy = rotation.y * y2, zz = rotation.z * z2;
			float xy = rotation.x * y2, xz = rotation.x * z2, yz = rotation.y * z2;
			float wx = rotation.w * x2, wy = rotation.w * y2, wz = rotation.w * z2;
			return new Vector3 (
				(1f - (yy + zz)) * point.x + (xy - wz) * point.y + (xz + wy) * point.z,
				(xy + wz) * point.x + (1f - (xx + zz)) * point.y + (yz - wx) * point.z,
				(xz - wy) * point.x + (yz + wx) * point.y + (1f - (xx + yy)) * point.z);
		}

		private static float ToDegrees (double radians)
		{
			double degrees = radians * (180.0 / Math.PI);
			if (degrees <= 0.0)
			{
				degrees += 360.0;   // also turns -0 into 0 below
			}
			double whole = Math.Round (degrees);
			if (Math.Abs (degrees - whole) < 1e-4)
			{
				degrees = whole;
			}
			if (degrees >= 360.0)
			{
				degrees -= 360.0;
			}
			return (float)degrees;
		}
	}
}
