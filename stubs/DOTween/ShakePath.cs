// Part of the DOTween stand-in: the random offsets a shake passes through, starting and ending at no offset.
using System;
using UnityEngine;

namespace DG.Tweening
{
	internal class ShakePath
	{
		// points[0] and the last point are zero; the shake goes through them at equal time steps.
		private readonly Vector3[] points;

		// vibrato: offsets per second; randomness (0..180): how far each new direction may turn from the
		// opposite of the last one. The offsets shrink to nothing toward the end.
		internal ShakePath (float duration, Vector3 strength, int vibrato, float randomness, System.Random random)
		{
			int count = Math.Max (2, (int)(vibrato * duration));
			float turn = Math.Clamp (randomness, 0, 180);
			points = new Vector3[count + 1];
			points[0] = Vector3.zero;
			points[count] = Vector3.zero;
			double angle = random.NextDouble () * 2 * Math.PI;
			for (int i = 1; i < count; i++)
			{
				float size = (float)(count - i) / count;
				points[i] = new Vector3 (strength.x * size * (float)Math.Cos (angle), strength.y * size * (float)Math.Sin (angle), strength.z * size * (float)Math.Cos (angle));
				angle += Math.PI + (random.NextDouble () * 2 - 1) * turn * Math.PI / 180;
			}
		}

		internal Vector3 Evaluate (float progress)
		{
			if (progress <= 0 || progress >= 1)
			{
				return Vector3.zero;
			}
			int steps = points.Length - 1;
			float position = progress * steps;
			int index = Math.Min ((int)position, steps - 1);
			return Vector3.LerpUnclamped (points[index], points[index + 1], position - index);
		}
	}
}
