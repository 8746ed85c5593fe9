// Stand-in for DOTween's sprite module: fading and colouring a SpriteRenderer.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public static class DOTweenModuleSprite
	{
		// Tweens only the alpha; red, green and blue keep whatever they hold at each frame.
		public static Tweener DOFade (this SpriteRenderer target, float endValue, float duration)
		{
			return Fade (target, () => target.color, color => target.color = color, endValue, duration);
		}

		// The alpha tween of any target's colour, read and written through getColor and setColor (the UI module's too).
		internal static Tweener Fade (object target, Func<Color> getColor, Action<Color> setColor, float endValue, float duration)
		{
			float startValue = 0;
			return TweenManager.Add (new Tweener (target, duration,
				() => startValue = getColor ().a,
				progress =>
				{
					Color color = getColor ();
					color.a = Mathf.LerpUnclamped (startValue, endValue, progress);
					setColor (color);
				}));
		}

		// Tweens all four channels, alpha included.
		public static Tweener DOColor (this SpriteRenderer target, Color endValue, float duration)
		{
			Color startValue = endValue;
			return TweenManager.Add (new Tweener (target, duration,
				() => startValue = target.color,
				progress => target.color = Color.LerpUnclamped (startValue, endValue, progress)));
		}
	}
}
