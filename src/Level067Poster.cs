/*
 * Poster that opens its scroll puzzle when tapped. When that scroll completes, the poster lights
 * up and locks; the level completes only once every listed scroll is complete.
 */
using UnityEngine;
using DG.Tweening;

public class Level067Poster : TapBehaviour
{
	public LocationController controller;
	public TutorialStar star;
	public SpriteRenderer lightened;
	public Level067Scroll scroll;
	public Level067Scroll[] scrolls;

	void Start ()
	{
		star.Show ();
		scroll.onComplete.AddAction (Complete);
	}

	#region implemented abstract members of TapBehaviour

	public override void OnTap (Vector2 tapPosition)
	{
		scroll.Show ();
	}

	#endregion

	private void Complete ()
	{
		star.Complete ();
		GetComponent<Collider2D> ().enabled = false;
		AudioManager.Instance.PlaySound ("Magic");
		lightened.DOFade (1, .3f);
		// Each poster checks all scrolls, so whichever finishes last ends the level.
		for (int i = 0; i < scrolls.Length; i++)
			if (!scrolls [i].isComplete)
				return;
		controller.CompleteLevel ();
	}
}
