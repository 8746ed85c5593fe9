/*
 * When the key entity is used within one unit, the lock completes its star and shakes. It then
 * drops half a unit while fading out, and the level completes when the fade ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level056Lock : MonoBehaviour
{
	public LocationController controller;
	public TutorialStar starLock;

	public Entity key;
	private void Start()
	{
		key.minDistanceToUse = 1;
		key.onUse.AddAction(() =>
		{
			AudioManager.Instance.PlaySound("Unlock");
			starLock.Complete();
			transform.DOShakeRotation(0.5f, new Vector3(0, 0, 30), 10, 90, true)
					 .OnComplete(() =>
							 {
								 transform.DOMoveY(transform.position.y - 0.5f, 0.5f);
								 GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(controller.CompleteLevel);
							 });
		});
	}

}
