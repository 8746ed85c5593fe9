/*
 * Sliding either way clears the shelf books: it disables itself, completes its star, activates the
 * gem and fades out.
 */
using UnityEngine;
using DG.Tweening;

public class Level058Shelf : Slide
{
	public TutorialStar star;
	public Level058Gem gem;

	void Start ()
	{
		star.Show ();
		onLeftSlide.AddAction (HideBooks);
		onRightSlide.AddAction (HideBooks);
	}

	private void HideBooks ()
	{
		GetComponent<Collider2D> ().enabled = false;
		star.Complete ();
		gem.Activate ();
		GetComponent<SpriteRenderer> ().DOFade (0, .3f);
	}
}
