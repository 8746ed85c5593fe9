// Stand-in for DOTween's tween runner: the engine stand-in calls Update once a frame and Clear on reset.
using System.Collections.Generic;

namespace DG.Tweening
{
	internal static class TweenManager
	{
		// Running tweens in the order they were created; later ones are updated later in a frame.
		private static readonly List<Tween> tweens = new List<Tween> ();

		// Shakes take their directions from here, so a run after Clear repeats the same shakes.
		internal static System.Random random = new System.Random (0);

		internal static T Add<T> (T tween) where T : Tween
		{
			tweens.Add (tween);
			return tween;
		}

		// Moves every running tween on by deltaTime. Tweens created during this call start next frame.
		internal static void Update (float deltaTime)
		{
			foreach (Tween tween in tweens.ToArray ())
			{
				if (!tween.active)
				{
					continue;
				}
				if (IsTargetDestroyed (tween))
				{
					tween.active = false;
					continue;
				}
				tween.elapsed += deltaTime;
				if (tween.elapsed < tween.delay)
				{
					continue;
				}
				if (!tween.started)
				{
					Begin (tween);
					if (!tween.active)
					{
						continue;
					}
				}
				float time = tween.elapsed - tween.delay;
				if (time >= tween.duration)
				{
					Complete (tween);
				}
				else
				{
					tween.Apply (EaseCurve.Evaluate (tween.ease, time / tween.duration));
				}
			}
			tweens.RemoveAll (tween => !tween.active);
		}

		// Drops every tween without calling anything.
		internal static void Clear ()
		{
			foreach (Tween tween in tweens)
			{
				tween.active = false;
			}
			tweens.Clear ();
			random = new System.Random (0);
		}

		// Stops the running tweens of target (completing them first when complete is true) and returns how many.
		// Tweens that a completed tween's OnComplete creates keep running.
		internal static int Kill (object target, bool complete)
		{
			List<Tween> found = tweens.FindAll (tween => tween.active && tween.target == target);
			int count = 0;
			foreach (Tween tween in found)
			{
				if (!tween.active)
				{
					continue;
				}
				count++;
				if (complete)
				{
					if (!tween.started)
					{
						Begin (tween);
					}
					if (tween.active)
					{
						Complete (tween);
					}
				}
				else
				{
					tween.active = false;
					tweens.Remove (tween);
				}
			}
			return count;
		}

		// Reads the start value, then calls OnStart.
		private static void Begin (Tween tween)
		{
			tween.started = true;
			tween.Startup ();
			tween.onStart?.Invoke ();
		}

		// Sets the end value, stops the tween, then calls OnComplete.
		private static void Complete (Tween tween)
		{
			tween.Apply (1);
			tween.active = false;
			tweens.Remove (tween);
			tween.onComplete?.Invoke ();
		}

		private static bool IsTargetDestroyed (Tween tween)
		{
			return tween.target is UnityEngine.Object targetObject && targetObject == null;
		}
	}
}
