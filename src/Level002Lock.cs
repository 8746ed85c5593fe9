/*
 * Unlocks the lock when the key entity is used on it within the distance set here. It completes
 * both tutorial stars, shakes the lock for 0.5 s by up to 15° on z, and then completes the level.
 * The fade-out starts in parallel with completion, 0.2 s after the shake ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level002Lock : MonoBehaviour
{
	public Entity keyEntity;
	public LocationController controller;
	public TutorialStar starLock;
	public TutorialStar starKey;

	private void Start()
	{
		keyEntity.minDistanceToUse = 1f;
		keyEntity.onUse.AddAction(() =>
		{
			TutorialController.Instance.Reset();
			AudioManager.Instance.PlaySound("Unlock");

			starKey.Complete();
			starLock.Complete();

			transform.DOShakeRotation(0.5f, new Vector3(0, 0, 15), 10).OnComplete(() =>
			{
				GetComponent<SpriteRenderer>().DOFade(0, 0.5f).SetDelay(0.2f);
				controller.CompleteLevel();
			});
		});

		starKey.Show();
		starLock.Show();
	}
}
