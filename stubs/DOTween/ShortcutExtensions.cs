// Stand-in for DOTween's ShortcutExtensions: the Transform tweens (move, rotate, scale, shake) and DOKill on any component.
// Each tween's target is the component it was called on; it reads its start value when it starts (after any delay).
// The scripts never snap and never turn fading off, so the snapping and fadeOut parameters some of them pass are ignored.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static Tweener DOMove (this Transform target, Vector3 endValue, float duration)
		{
			return MoveTween (target, endValue, duration, () => target.position, position => target.position = position);
		}

		public static Tweener DOMoveX (this Transform target, float endValue, float duration)
		{
			return AxisTween (target, endValue, duration, 0, () => target.position, position => target.position = position);
		}

		public static Tweener DOMoveY (this Transform target, float endValue, float duration)
		{
			return AxisTween (target, endValue, duration, 1, () => target.position, position => target.position = position);
		}

		public static Tweener DOLocalMove (this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return MoveTween (target, endValue, duration, () => target.localPosition, position => target.localPosition = position);
		}

		public static Tweener DOLocalMoveX (this Transform target, float endValue, float duration, bool snapping = false)
		{
			return AxisTween (target, endValue, duration, 0, () => target.localPosition, position => target.localPosition = position);
		}

		public static Tweener DOLocalMoveY (this Transform target, float endValue, float duration)
		{
			return AxisTween (target, endValue, duration, 1, () => target.localPosition, position => target.localPosition = position);
		}

		// Turns the world rotation to the euler angles endValue (see RotateMode).
		public static Tweener DORotate (this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return RotateTween (target, endValue, duration, mode, () => target.rotation, rotation => target.rotation = rotation);
		}

		// Turns the local rotation to the euler angles endValue the shortest way (RotateMode.Fast).
		public static Tweener DOLocalRotate (this Transform target, Vector3 endValue, float duration)
		{
			return RotateTween (target, endValue, duration, RotateMode.Fast, () => target.localRotation, rotation => target.localRotation = rotation);
		}

		// Turns the world rotation to endValue the shorter way.
		public static Tweener DORotateQuaternion (this Transform target, Quaternion endValue, float duration)
		{
			Quaternion startValue = Quaternion.identity;
			return TweenManager.Add (new Tweener (target, duration,
				() => startValue = target.rotation,
				progress => target.rotation = progress >= 1 ? endValue : RotationMath.Slerp (startValue, endValue, progress)));
		}

		public static Tweener DOScale (this Transform target, float endValue, float duration)
		{
			return DOScale (target, new Vector3 (endValue, endValue, endValue), duration);
		}

		public static Tweener DOScale (this Transform target, Vector3 endValue, float duration)
		{
			return MoveTween (target, endValue, duration, () => target.localScale, scale => target.localScale = scale);
		}

		public static Tweener DOScaleX (this Transform target, float endValue, float duration)
		{
			return AxisTween (target, endValue, duration, 0, () => target.localScale, scale => target.localScale = scale);
		}

		public static Tweener DOScaleY (this Transform target, float endValue, float duration)
		{
			return AxisTween (target, endValue, duration, 1, () => target.localScale, scale => target.localScale = scale);
		}

		// Shakes the local position by up to strength, vibrato times a second, and ends where it started.
		public static Tweener DOShakePosition (this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true)
		{
			Vector3 startValue = Vector3.zero;
			ShakePath path = null;
			return ShakeTween (target, duration,
				() =>
				{
					startValue = target.localPosition;
					path = new ShakePath (duration, strength, vibrato, randomness, TweenManager.random);
				},
				progress => target.localPosition = progress >= 1 ? startValue : startValue + path.Evaluate (progress));
		}

		// Shakes the local rotation by up to strength (euler degrees) and ends at the rotation it started from.
		public static Tweener DOShakeRotation (this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true)
		{
			Quaternion startValue = Quaternion.identity;
			ShakePath path = null;
			return ShakeTween (target, duration,
				() =>
				{
					startValue = target.localRotation;
					path = new ShakePath (duration, strength, vibrato, randomness, TweenManager.random);
				},
				progress =>
				{
					if (progress >= 1)
					{
						target.localRotation = startValue;
						return;
					}
					target.localRotation = startValue * Quaternion.Euler (path.Evaluate (progress));
				});
		}

		// Shakes the local scale by up to strength on every axis and ends at the scale it started from.
		public static Tweener DOShakeScale (this Transform target, float duration, float strength, int vibrato = 10, float randomness = 90, bool fadeOut = true)
		{
			return DOShakeScale (target, duration, new Vector3 (strength, strength, strength), vibrato, randomness, fadeOut);
		}

		// Shakes the local scale by up to strength and ends at the scale it started from.
		public static Tweener DOShakeScale (this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true)
		{
			Vector3 startValue = Vector3.zero;
			ShakePath path = null;
			return ShakeTween (target, duration,
				() =>
				{
					startValue = target.localScale;
					path = new ShakePath (duration, strength, vibrato, randomness, TweenManager.random);
				},
				progress => target.localScale = progress >= 1 ? startValue : startValue + path.Evaluate (progress));
		}

		// Stops the running tweens started on target; with complete, each first jumps to its end and calls OnComplete.
		// Returns how many tweens were stopped.
		public static int DOKill (this Component target, bool complete = false)
		{
			return TweenManager.Kill (target, complete);
		}

		// Tweens a whole Vector3 read by getter and written by setter.
		private static Tweener MoveTween (Transform target, Vector3 endValue, float duration, Func<Vector3> getter, Action<Vector3> setter)
		{
			Vector3 startValue = Vector3.zero;
			return TweenManager.Add (new Tweener (target, duration,
				() => startValue = getter (),
				progress => setter (Vector3.LerpUnclamped (startValue, endValue, progress))));
		}

		// Tweens one axis (0 = x, 1 = y) of a Vector3; the other axes keep whatever they hold at each frame.
		private static Tweener AxisTween (Transform target, float endValue, float duration, int axis, Func<Vector3> getter, Action<Vector3> setter)
		{
			float startValue = 0;
			return TweenManager.Add (new Tweener (target, duration,
				() => startValue = axis == 0 ? getter ().x : getter ().y,
				progress =>
				{
					Vector3 value = getter ();
					float axisValue = Mathf.LerpUnclamped (startValue, endValue, progress);
					if (axis == 0)
					{
						value.x = axisValue;
					}
					else
					{
						value.y = axisValue;
					}
					setter (value);
				}));
		}

		private static Tweener RotateTween (Transform target, Vector3 endValue, float duration, RotateMode mode, Func<Quaternion> getter, Action<Quaternion> setter)
		{
			Quaternion startRotation = Quaternion.identity;
			Vector3 startAngles = Vector3.zero;
			Vector3 change = Vector3.zero;
			return TweenManager.Add (new Tweener (target, duration,
				() =>
				{
					startRotation = getter ();
					startAngles = startRotation.eulerAngles;
					if (mode == RotateMode.Fast)
					{
						change = new Vector3 (Mathf.DeltaAngle (startAngles.x, endValue.x), Mathf.DeltaAngle (startAngles.y, endValue.y), Mathf.DeltaAngle (startAngles.z, endValue.z));
					}
					else
					{
						change = endValue - startAngles;
					}
				},
				progress =>
				{
					if (mode == RotateMode.LocalAxisAdd)
					{
						setter (startRotation * Quaternion.Euler (endValue * progress));
					}
					else
					{
						setter (Quaternion.Euler (startAngles + change * progress));
					}
				}));
		}

		// Shakes follow their own path, so they run at an even pace whatever ease is set.
		private static Tweener ShakeTween (Transform target, float duration, Action startup, Action<float> apply)
		{
			Tweener tweener = TweenManager.Add (new Tweener (target, duration, startup, apply));
			tweener.ease = Ease.Linear;
			return tweener;
		}
	}
}
