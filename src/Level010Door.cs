/*
 * Shows the lock hint and registers the key's use action. That action completes both hint stars,
 * plays the unlock sound, shakes the door and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level010Door : MonoBehaviour
{
	public Entity keyEntity;
	public LocationController controller;
	public TutorialStar starLock;
	public TutorialStar starKey;

	private void Start()
	{
		starLock.Show();
		keyEntity.minDistanceToUse = 1f;
		keyEntity.onUse.AddAction(delegate
		{
			starLock.Complete();
			starKey.Complete();
			AudioManager.Instance.PlaySound("Unlock");
			transform.DOShakeScale(0.2f, 0.2f, 10, 90f, true);
			controller.CompleteLevel();
		});
	}
}
