/*
 * On the correct password, plays an unlock sound and shakes the keyboard, swaps the closed object
 * for the opened one, and sends the butterflies off.
 */
using DG.Tweening;
using UnityEngine;

public class Level054KeyBoard : Keyboard
{
	public Transform[] butterflies;
	public GameObject closed;
	public GameObject opened;

	public override void OnCorrectPassword()
	{
		AudioManager.Instance.PlaySound("Unlock");
		transform.DOShakePosition(0.3f, new Vector3(0.5f, 0.5f, 0), 10)
				 .OnComplete(() =>
						 {
							 closed.SetActive(false);
							 opened.SetActive(true);
							 for (var i = 0; i < butterflies.Length; i++)
							 {
								 // Even indices fly up-right and odd ones up-left, 1.5 units each
								 // way; index 0, for example, moves by (+1.5, +1.5).
								 butterflies[i].DOMove(butterflies[i].position + new Vector3(i % 2 == 0 ? 1.5f : -1.5f, 1.5f, 0), 0.3f);
								 butterflies[i].GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
							 }

							 controller.CompleteLevel();
						 });
	}
}
