/*
 * Runs a chain of steps. A tap clears the fog and makes the bucket usable. The bucket's first use
 * fills it and retargets it at the bush. Two waterings turn the bush green, then reveal the roses
 * and the key, and using the key completes the level. The same bucket entity drives both steps
 * because OnWaterUse swaps its targets and actions. isBusy blocks new waterings while a shake and
 * its colour change are running.
 */
using UnityEngine;
using DG.Tweening;

public class Level008Water : TapBehaviour
{
	/// <summary>
	/// Advanced by bushState += 1 after each watering, so it moves DRY, then GREEN, then ROSES.
	/// </summary>
	private enum BushState { DRY, GREEN, ROSES }

	public Entity bucketEntity;
	public Entity keyEntity;
	public SpriteRenderer bucketWater;
	public SpriteRenderer bush;
	public SpriteRenderer roses;
	public ParticleSystem fog;
	public Transform door;
	public LocationController controller;
	public TutorialStar starLock;
	public TutorialStar starKey;
	public TutorialStar starBucket;
	public TutorialStar starWater;
	private BushState bushState;
	private bool isBusy;

	private void Start()
	{
		// The bucket must survive its first use, since OnWaterUse reuses it for the bush.
		bucketEntity.IsDestroy = false;
		bucketEntity.IsReturnAfterUse = true;
		bucketEntity.minDistanceToUse = 1f;
		bucketEntity.onUse.AddAction(delegate { OnWaterUse(); });
		keyEntity.onUse.AddAction(delegate
		{
			starKey.Complete();
			starLock.Complete();
			AudioManager.Instance.PlaySound("Unlock");
			door.DOShakeScale(0.2f, 0.2f, 10, 90f, true);
			controller.CompleteLevel();
		});
		starWater.Show();
		starLock.Show();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound("Pull");
		GetComponent<Collider2D>().enabled = false;
		fog.transform.DOLocalMoveX(6.5f, 1f, false).OnComplete(delegate { fog.Stop(); });
		bucketEntity.GetComponent<Collider2D>().enabled = true;
		starKey.Show();
		starBucket.Show();
	}

	private void OnWaterUse()
	{
		starWater.Complete();
		AudioManager.Instance.PlaySound("Water");
		bucketWater.DOFade(1f, 0.3f);
		// Clearing before adding means the next use matches only the bush and runs only OnBushUse,
		// not OnWaterUse again.
		bucketEntity.objects.Clear();
		bucketEntity.objects.Add(bush.transform);
		bucketEntity.onUse.ClearActions();
		bucketEntity.onUse.AddAction(OnBushUse);
	}

	private void OnBushUse()
	{
		if (!isBusy)
		{
			isBusy = true;
			AudioManager.Instance.PlaySound("Water2");
			bush.transform.DOShakeScale(0.2f, 0.1f, 10, 90f, true).OnComplete(delegate
			{
				// First watering (DRY): the bush turns green and isBusy is released. Second
				// watering (GREEN): the roses and the key appear and isBusy stays set. Later
				// waterings are ignored.
				if (bushState.Equals(BushState.DRY))
				{
					bush.DOColor(new Color32(80, 255, 0, 255), 0.7f).OnComplete(delegate
					{
						isBusy = false;
					});
				}
				else if (bushState.Equals(BushState.GREEN))
				{
					starBucket.Complete();
					bucketEntity.Destroy();
					roses.DOFade(1f, 0.7f);
					keyEntity.GetComponent<SpriteRenderer>().DOFade(1f, 0.7f).OnComplete(delegate
					{
						keyEntity.GetComponent<Collider2D>().enabled = true;
					});
				}
				// Runs inside the shake callback after either branch, so the state changes only
				// once the shake ends.
				bushState += 1;
			});
		}
	}
}
