/*
 * Each tap lifts the skin by 0.1 over 0.3 s. The first lift re-enables tapping, and the second
 * unlocks the key and shows the key and lock stars.
 */
using DG.Tweening;
using UnityEngine;

public class Level078BearSkin : TapBehaviour
{
	public TutorialStar star;
	public TutorialStar keyStar;
	public TutorialStar lockStar;
	public Collider2D key;
	private byte count;

	private void Start()
	{
		star.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;

		transform.DOMoveY(transform.position.y + 0.1f, 0.3f).OnComplete(delegate
		{
			// count rises only after the lift ends, and tapping is off in the meantime, so lifts
			// can't overlap.
			if ((++count) == 1)
			{
				AudioManager.Instance.PlaySound("Pull");
				GetComponent<Collider2D>().enabled = true;
			}
			else
			{
				key.enabled = true;
				AudioManager.Instance.PlaySound("Magic");
				star.Complete();
				lockStar.Show();
				keyStar.Show();
			}
		});
	}
}
