/*
 * Activate shows the star and magic and fades the letters to half alpha one by one, 0.2 s apart.
 * The eye becomes tappable only after the last letter starts. Tapping fades the letters, draws
 * every ray, then hides the rays, lights the glows, and enables the keyboard with its star.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Level056Eye : TapBehaviour
{
	public SpriteRenderer magic;
	public Collider2D keyboard;

	public TutorialStar star;
	public TutorialStar keyboardStar;


	public SpriteRenderer[] glows;
	public SpriteRenderer[] leters;
	public Level056Ray[] rays;

	public void Activate()
	{
		star.Show();
		StartCoroutine(ShowLeters());
		magic.DOFade(1, 0.5f);
	}

	private IEnumerator ShowLeters()
	{
		for (int i = 0; i < leters.Length; i++)
		{
			leters[i].DOFade(0.5f, 0.5f);
			yield return new WaitForSeconds(0.2f);
		}
		GetComponent<Collider2D>().enabled = true;
		yield return null;
	}

	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;
		star.Complete();
		// Index 0 is handled apart so that only its tween carries the callback, which means leters
		// and rays each need at least one element.
		for (int i = 1; i < leters.Length; i++)
		{
			leters[i].DOFade(0, 0.3f);
		}

		leters[0].DOFade(0, 0.3f).OnComplete(() =>
				 {
					 for (int i = 1; i < rays.Length; i++)
					 {
						 rays[i].Draw(1);
					 }
					 // rays[0] draws for the same one second as the others, so its completion
					 // marks every ray drawn.
					 rays[0].Draw(1).OnComplete(() =>
							 {
								 AudioManager.Instance.PlaySound("Magic");
								 for (int i = 0; i < rays.Length; i++)
								 {
									 rays[i].Hide(0.3f).SetDelay(0.2f);
								 }
								 for (int i = 0; i < glows.Length; i++)
								 {
									 glows[i].DOFade(1, 0.5f);
								 }
								 keyboardStar.Show();
								 keyboard.enabled = true;
								 magic.DOFade(0, 0.4f);
							 });
				 })
				 ;
	}
}
