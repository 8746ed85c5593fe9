/*
 * Books that play a drop sound on each tap and, on the third tap, disable themselves and show the
 * apple.
 */
using UnityEngine;
using DG.Tweening;

public class Level058Books : TapBehaviour
{
	public Level058Apple apple;
	public TutorialStar star;

	private const byte clicks = 3;
	private byte count;

	void Start ()
	{
		star.Show ();
	}

	public override void OnTap (Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound ("Drop");
		if (++count >= clicks) {
			star.Complete ();
			GetComponent<Collider2D> ().enabled = false;
			apple.Show ();
		}
	}
}
