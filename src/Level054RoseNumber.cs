/*
 * When the Till completes, the roses fly to this object's position and fade out from 0.2 s while
 * the number fades in.
 */
using UnityEngine;
using DG.Tweening;

public class Level054RoseNumber : Till
{
	public Transform[] roses;
	public SpriteRenderer number;

	private void Start()
	{
		onComplete.AddAction(() =>
		{
			for (var i = 0; i < roses.Length; i++)
			{
				roses[i].DOMove(transform.position, 0.4f);
				roses[i].GetComponent<SpriteRenderer>().DOFade(0, 0.2f).SetDelay(0.2f);
			}
			number.DOFade(1, 0.2f).SetDelay(0.2f);
		});
	}
}
