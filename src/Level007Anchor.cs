using DG.Tweening;
using UnityEngine;

/// <summary>
/// Anchor state read by Level007Door. HideDamagedAnchor marks it fixed and fades the damaged
/// overlay. HideAnchor fades the whole anchor out after a 1 s delay.
/// </summary>
public class Level007Anchor : MonoBehaviour
{
	public Entity oilEntity;
	public SpriteRenderer damagedAnchor;
	public TutorialStar star;
	public bool IsFixed;

	public void HideDamagedAnchor()
	{
		AudioManager.Instance.PlaySound("WoodCreak");

		IsFixed = true;

		damagedAnchor.DOFade(0, 0.6f);
		star.Complete();
	}

	public void HideAnchor()
	{
		GetComponent<SpriteRenderer>().DOFade(0, 0.8f).SetDelay(1f);
	}
}
