/*
 * Bell that needs two taps: the first tilts it, and the second rings it, rights it and lowers the
 * gem before activating it.
 */
using UnityEngine;
using DG.Tweening;

public class Level058Bell : TapBehaviour
{
	public TutorialStar star;
	public Level058Gem gem;
	private int count;

	void Start ()
	{
		star.Show ();
	}

	public override void OnTap (Vector2 pos)
	{
		star.Complete ();
		// The post-increment compares the old count, so only the first tap takes this branch.
		if (count++ == 0) {
			transform.DORotate (new Vector3 (0, 0, -20), .3f);
			AudioManager.Instance.PlaySound ("Magic");
		} else {
			GetComponent<Collider2D> ().enabled = false;
			AudioManager.Instance.PlaySound ("Bell");
			transform.DORotate (new Vector3 (0, 0, 0), .3f);
			gem.transform.DOLocalMoveY (-.72f, .3f).OnComplete (gem.Activate);
		}
	}
}
