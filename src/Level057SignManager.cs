/*
 * Subscribes Win to each sign's onComplete. Once all signs report complete, it disables book
 * colliders, fades out dots, signs, tiles and its own sprite, completes the tutorial stars, and
 * finishes the level when its own fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level057SignManager : MonoBehaviour
{
	public LocationController controller;
	public Level057Sign[] signs;
	public Level057Book[] books;
	public SpriteRenderer[] tiles;
	public TutorialStar[] stars;

	private const float time = .7f;

	void Start ()
	{
		for (int i = 0; i < signs.Length; i++) {
			signs [i].onComplete += Win;
		}
	}

	private void Win ()
	{
		// Each sign triggers this on its own completion, so any sign still incomplete stops the
		// win here.
		for (int i = 0; i < signs.Length; i++)
			if (!signs [i].IsComplete)
				return;

		for (int i = 0; i < books.Length; i++)
			books [i].GetComponent<Collider2D> ().enabled = false;
		for (int i = 0; i < signs.Length; i++)
			for (int j = 0; j < signs[i].dots.Length; j++)
				signs [i].dots [j].GetComponent<SpriteRenderer> ().DOFade (0, time);
		for (int i = 0; i < signs.Length; i++)
			signs [i].GetComponent<SpriteRenderer> ().DOFade (0, time);
		for (int i = 0; i < tiles.Length; i++)
			tiles [i].DOFade (0, time);
		for (int i = 0; i < stars.Length; i++)
			stars [i].Complete ();
		GetComponent<SpriteRenderer> ().DOFade (0, time).OnComplete (controller.CompleteLevel);
	}
}
