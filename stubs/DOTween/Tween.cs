// Stand-in for DOTween's Tween: the base of every running tween, holding its timing, ease and callbacks.
namespace DG.Tweening
{
	public abstract class Tween
	{
		// What the tween changes; DOKill / DOTween.Kill find tweens by it.
		internal object target;

		internal float duration;

		internal float delay;

		internal Ease ease = Ease.OutQuad;

		internal TweenCallback onStart;

		internal TweenCallback onComplete;

		// Seconds since the tween was created, delay included.
		internal float elapsed;

		// True once the delay is over and the start value has been read.
		internal bool started;

		// False once the tween has completed or been killed.
		internal bool active = true;

		// Reads the start value from the target.
		internal abstract void Startup ();

		// Sets the target to the value at the eased progress (0 = start, 1 = end).
		internal abstract void Apply (float progress);
	}
}
