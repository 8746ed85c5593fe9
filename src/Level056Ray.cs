/*
 * Draw stretches the x scale to length and Hide fades the sprite out. Each returns its tween so
 * callers can chain or delay it.
 */
using DG.Tweening;
using UnityEngine;

public class Level056Ray : MonoBehaviour
{
	public float length;
	public Tweener Draw(float time)
	{
		return transform.DOScaleX(length, time);
	}

	public Tweener Hide(float time)
	{
		return GetComponent<SpriteRenderer>().DOFade(0, time);
	}


}
