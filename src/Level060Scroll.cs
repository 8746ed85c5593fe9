/*
 * Scroll opened by a single tap: it disables itself, completes its star, fades the ribbon out and
 * the page in. IsOpened becomes true only when the fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level060Scroll : TapBehaviour
{
	public TutorialStar star;
	public SpriteRenderer ribon;
	public SpriteRenderer opened;
	public Level060CandleController candles;

	public bool IsOpened{ get; private set; }

	void Start ()
	{
		star.Show ();
	}

	public override void OnTap (Vector2 tapPosition)
	{
		GetComponent<Collider2D> ().enabled = false;
		AudioManager.Instance.PlaySound ("Magic");
		star.Complete ();
		ribon.DOFade (0, .5f);
		opened.DOFade (1, .5f).OnComplete (() => {
			IsOpened = true;
		});
	}
}
