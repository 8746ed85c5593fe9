// Stand-in for DOTween's static DOTween class: killing tweens by target.
namespace DG.Tweening
{
	public static class DOTween
	{
		// Stops every running tween of target; with complete, each first jumps to its end and calls OnComplete.
		// Returns how many tweens were stopped.
		public static int Kill (object target, bool complete)
		{
			return TweenManager.Kill (target, complete);
		}
	}
}
