// Stand-in for DOTween's Tweener: a tween that moves one value of its target from a start value read when it starts.
using System;

namespace DG.Tweening
{
	public class Tweener : Tween
	{
		private readonly Action startup;

		private readonly Action<float> apply;

		internal Tweener (object target, float duration, Action startup, Action<float> apply)
		{
			this.target = target;
			this.duration = duration;
			this.startup = startup;
			this.apply = apply;
		}

		internal override void Startup ()
		{
			startup ();
		}

		internal override void Apply (float progress)
		{
			apply (progress);
		}
	}
}
