/*
 * Apple that appears after the books are tapped and must be dropped from high enough to break,
 * which fades in and activates the gem.
 */
using UnityEngine;
using DG.Tweening;

public class Level058Apple : FreeDrag
{
	public Level058Gem gem;
	public Sprite broken;
	public TutorialStar star;
	private const float requiredHeight = 4f;
	private const float showTime = .5f;
	private const float fallTime = .5f;
	private float posY;

	public void Show ()
	{
		star.Show ();
		GetComponent<SpriteRenderer> ().DOFade (1, showTime);
		transform.DOMoveX (-.56f, showTime);
		transform.DORotate (Vector3.zero, showTime).OnComplete (() => {
			GetComponent<Collider2D> ().enabled = true;
			AudioManager.Instance.PlaySound ("Magic");
			// The rest height is recorded only after the show tween ends; each release drops the
			// apple back to that height.
			posY = transform.position.y;
		});
		onEndDrag.AddAction (() => {
			// The drop is measured before the apple falls back, and at least 4 world units breaks
			// it; lifting it from y=-2 to y=2.5 gives 4.5, which succeeds.
			float distance = Mathf.Abs (posY - transform.position.y);
			transform.DOMoveY (posY, fallTime).OnComplete (() => {
				AudioManager.Instance.PlaySound ("Drop");
				if (distance >= requiredHeight) {
					star.Complete ();
					GetComponent<Collider2D> ().enabled = false;
					GetComponent<SpriteRenderer> ().sprite = broken;
					gem.GetComponent<SpriteRenderer> ().DOFade (1, .3f).OnComplete (gem.Activate);
				}
			});
		});
	}
}
