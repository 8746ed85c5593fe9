// Part of the DOTween stand-in: turns a tween's linear progress into its eased progress.
using System;

namespace DG.Tweening
{
	internal static class EaseCurve
	{
		// Returns the eased progress; 0 gives 0 and 1 gives exactly 1 for every ease.
		internal static float Evaluate (Ease ease, float progress)
		{
			if (progress <= 0)
			{
				return 0;
			}
			if (progress >= 1)
			{
				return 1;
			}
			switch (ease)
			{
				case Ease.Linear:
					return progress;
				case Ease.InExpo:
					return (float)Math.Pow (2, 10 * (progress - 1));
				case Ease.InOutExpo:
					if (progress < 0.5f)
					{
						return 0.5f * (float)Math.Pow (2, 20 * progress - 10);
					}
					return 1 - 0.5f * (float)Math.Pow (2, -20 * progress + 10);
				case Ease.OutElastic:
					const float period = 0.3f;
					return (float)(Math.Pow (2, -10 * progress) * Math.Sin ((progress - period / 4) * 2 * Math.PI / period)) + 1;
				default:
					return -progress * (progress - 2);
			}
		}
	}
}
