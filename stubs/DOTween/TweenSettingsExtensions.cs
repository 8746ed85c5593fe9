// Stand-in for DOTween's TweenSettingsExtensions: the chained settings (delay, ease, callbacks), each returning the same tween.
namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		// The start value is read when the delay is over.
		public static T SetDelay<T> (this T tween, float delay) where T : Tween
		{
			tween.delay = delay;
			return tween;
		}

		public static T SetEase<T> (this T tween, Ease ease) where T : Tween
		{
			tween.ease = ease;
			return tween;
		}

		// Called once, when the delay is over and the start value has been read.
		public static T OnStart<T> (this T tween, TweenCallback action) where T : Tween
		{
			tween.onStart = action;
			return tween;
		}

		// Called once, after the end value is set (also when completed by DOKill(true)).
		public static T OnComplete<T> (this T tween, TweenCallback action) where T : Tween
		{
			tween.onComplete = action;
			return tween;
		}
	}
}
