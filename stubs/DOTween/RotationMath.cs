// Part of the DOTween stand-in: spherical interpolation between two rotations, for DORotateQuaternion.
using System;
using UnityEngine;

namespace DG.Tweening
{
	internal static class RotationMath
	{
		// The rotation part of the way from start to end along the shorter arc.
		internal static Quaternion Slerp (Quaternion start, Quaternion end, float part)
		{
			double dot = start.x * end.x + start.y * end.y + start.z * end.z + start.w * end.w;
			double sign = 1;
			if (dot < 0)
			{
				dot = -dot;
				sign = -1;
			}
			double startWeight = 1 - part;
			double endWeight = part;
			if (dot < 0.9995)
			{
				double angle = Math.Acos (dot);
				double sine = Math.Sin (angle);
				startWeight = Math.Sin ((1 - part) * angle) / sine;
				endWeight = Math.Sin (part * angle) / sine;
			}
			endWeight *= sign;
			double x = start.x * startWeight + end.x * endWeight;
			double y = start.y * startWeight + end.y * endWeight;
			double z = start.z * startWeight + end.z * endWeight;
			double w = start.w * startWeight + end.w * endWeight;
			double length = Math.Sqrt (x * x + y * y + z * z + w * w);
			return new Quaternion ((float)(x / length), (float)(y / length), (float)(z / length), (float)(w / length));
		}
	}
}
