/*
 * Fades the light in over 0.5 s and back out over the next 0.5 s.
 */
using DG.Tweening;
using UnityEngine;

public class Level074Light : MonoBehaviour
{
	private SpriteRenderer rend;
	public const float showTime = 0.5f;

	/// <summary>
	/// The renderer is fetched on the first call. The returned fade-out tween completes one second
	/// after the call, because its delay equals the fade-in time.
	/// </summary>
	public Tweener Show()
	{
		if (rend == null)
		{
			rend = GetComponent<SpriteRenderer>();
		}

		rend.DOFade(1, showTime);
		return rend.DOFade(0, showTime).SetDelay(showTime);
	}
}
