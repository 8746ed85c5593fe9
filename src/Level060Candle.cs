/*
 * Candle toggled by taps that adds its color to the controller's mixed light or removes it.
 */
using UnityEngine;
using DG.Tweening;

public class Level060Candle : TapBehaviour
{
	public Level060CandleController controller;
	public TutorialStar star;
	public Level060Color color;

	private bool isOn;
	private SpriteRenderer spriteRenderer;

	void Start ()
	{
		star.Show ();
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}

	public override void OnTap (Vector2 tapPosition)
	{
		// The assignment flips isOn and tests the new value; ^= removes the color bit that the
		// earlier |= set.
		if (isOn = !isOn)
			controller.LightColor |= color;
		else
			controller.LightColor ^= color;
		spriteRenderer.DOFade (isOn ? 1 : 0, .3f);
		AudioManager.Instance.PlaySound ("Fire");
	}

	public void Complete ()
	{
		GetComponent<Collider2D> ().enabled = false;
		star.Complete ();
		// An unlit candle is forced on, so the final light includes its color.
		if (!isOn) {
			controller.LightColor |= color;
			spriteRenderer.DOFade (1, .3f);
		}
	}
}
