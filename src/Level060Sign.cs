/*
 * Sign that fades with SetVisible only once the scroll is open; before then, IsVisible stays
 * unchanged.
 */
using UnityEngine;
using DG.Tweening;

public class Level060Sign : MonoBehaviour
{
	public Level060Scroll scroll;

	public bool IsVisible { get; private set; }

	private SpriteRenderer spriteRenderer;

	void Start ()
	{
		spriteRenderer = GetComponent<SpriteRenderer> ();
	}

	public void SetVisible (bool isVisible)
	{
		if (scroll.IsOpened)
			spriteRenderer.DOFade ((IsVisible = isVisible) ? 1 : 0, .4f);
	}
}
