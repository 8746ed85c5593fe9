/*
 * A tappable stair in a pairing game. A tap fades the sprite in and, once it is fully visible,
 * hands the stair to the controller, which later either hides it again or completes it.
 */
using DG.Tweening;
using UnityEngine;

public class Level073Stair : TapBehaviour
{
	public TutorialStar star;
	public Level073Figure figure;
	public Level073StairsController controller;

	private Collider2D collider;
	private SpriteRenderer rend;
	private void Start()
	{
		star.Show();

		collider = GetComponent<Collider2D>();
		rend = GetComponent<SpriteRenderer>();
	}

	public override void OnTap(Vector2 pos)
	{
		// The collider stays off until Hide re-enables it, so one stair can't be picked twice
		// within a pair.
		collider.enabled = false;

		AudioManager.Instance.PlaySound("Drop");

		rend.DOFade(1, 0.3f).OnComplete(delegate
		{
			controller.Select(this);
		});
	}

	public void Hide()
	{
		rend.DOFade(0, 0.3f).OnComplete(delegate
		{
			collider.enabled = true;
		});
	}

	public void Complete()
	{
		star.Complete();
		// After a match the collider stays off for good.
		collider.enabled = false;
	}
}
