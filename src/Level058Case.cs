/*
 * Counts placed gems; the third Add fades in the shelf and activates the key. Show sets the flag
 * that gems require.
 */
using UnityEngine;
using DG.Tweening;

public class Level058Case : MonoBehaviour
{
	public SpriteRenderer shelf;
	public Level058Key key;
	private byte count;

	public bool isShowed { get; private set; }

	public void Add ()
	{
		if (++count >= 3) {
			shelf.DOFade (1, .3f);
			key.Activate ();
		}
	}

	public void Show ()
	{
		isShowed = true;
	}
}
