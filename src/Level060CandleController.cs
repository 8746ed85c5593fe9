/*
 * Mixes candle colors as flags into an overlay tint. Secondary colors reveal their sign, while
 * white, black or any unlisted mix hides the signs unless the puzzle is complete. Once all three
 * signs are visible, it completes and forces every candle on.
 */
using UnityEngine;
using DG.Tweening;

public class Level060CandleController : MonoBehaviour
{
	public SpriteRenderer colorOverlay;
	public Level060Sign orangeSign;
	public Level060Sign purpleSign;
	public Level060Sign greenSign;
	public Level060Candle redCandle;
	public Level060Candle yellowCandle;
	public Level060Candle blueCandle;

	private Level060Color color;
	private const float alpha = .3f;

	public bool IsComplete { get; private set; }

	public Level060Color LightColor {
		get {
			return color;
		}
		set {
			// The value is stored first, and the switch then picks the tint for the new mix.
			switch (color = value) {
			case Level060Color.Black:
			case Level060Color.White:
			// Any value without its own case falls here as well, hiding the signs and tinting the
			// overlay white.
			default:
				Reset ();
				colorOverlay.DOColor (new Color (1f, 1f, 1f, alpha), .4f);
				break;
			case Level060Color.Red:
				colorOverlay.DOColor (new Color (1f, 0, 0, alpha), .4f);
				break;
			case Level060Color.Yellow:
				colorOverlay.DOColor (new Color (1f, .92f, .016f, alpha), .4f);
				break;
			case Level060Color.Blue:
				colorOverlay.DOColor (new Color (0, 0, 1f, alpha), .4f);
				break;
			case Level060Color.Orange:
				colorOverlay.DOColor (new Color (1f, .59f, 0, alpha), .4f);
				orangeSign.SetVisible (true);
				break;
			case Level060Color.Green:
				colorOverlay.DOColor (new Color (0, 1f, 0, alpha), .4f);
				greenSign.SetVisible (true);
				break;
			case Level060Color.Purple:
				colorOverlay.DOColor (new Color (.59f, 0, 1f, alpha), .4f);
				purpleSign.SetVisible (true);
				break;
			}

			// All three secondary colors must be reached between resets. IsComplete stops a second
			// completion, because Complete lights the candles, and each candle re-enters this
			// setter.
			if (!IsComplete && orangeSign.IsVisible && greenSign.IsVisible && purpleSign.IsVisible) {
				Complete ();
			}
		}
	}

	private void Reset ()
	{
		// After completion the signs are never hidden again.
		if (IsComplete)
			return;
		orangeSign.SetVisible (false);
		greenSign.SetVisible (false);
		purpleSign.SetVisible (false);
	}

	private void Complete ()
	{
		IsComplete = true;
		redCandle.Complete ();
		yellowCandle.Complete ();
		blueCandle.Complete ();
	}
}
