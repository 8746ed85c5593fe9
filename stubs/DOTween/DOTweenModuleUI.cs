// Stand-in for DOTween's UI module: fading a UI Image or Text.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class DOTweenModuleUI
	{
		// Tweens only the alpha; red, green and blue keep whatever they hold at each frame.
		public static Tweener DOFade (this Image target, float endValue, float duration)
		{
			return FadeTween (target, endValue, duration);
		}

		// Tweens only the alpha; red, green and blue keep whatever they hold at each frame.
		public static Tweener DOFade (this Text target, float endValue, float duration)
		{
			return FadeTween (target, endValue, duration);
		}

		private static Tweener FadeTween (Graphic target, float endValue, float duration)
		{
			return DOTweenModuleSprite.Fade (target, () => target.color, color => target.color = color, endValue, duration);
		}
	}
}
