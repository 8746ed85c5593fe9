/*
 * Door with two conditions: every anchor oiled and the locker removed with the crowbar. Both paths
 * call CheckDoor, so whichever finishes last completes the level. The oil is reusable across
 * anchors and is removed once all anchors are fixed.
 */
using DG.Tweening;
using UnityEngine;

public class Level007Door : MonoBehaviour
{
	public Entity crowbarEntity;
	public Entity oilEntity;
	public Level007Anchor[] anchors;
	public SpriteRenderer locker;
	public LocationController controller;
	public Coin coin;
	public TutorialStar starLock;
	public TutorialStar starOil;
	public TutorialStar starCrowbar;

	private void Start()
	{
		// Keeping the oil after use and returning it lets one oil entity be applied to each anchor
		// in turn.
		oilEntity.IsDestroy = false;
		oilEntity.IsReturnAfterUse = true;
		oilEntity.minDistanceToUse = 0.8f;
		oilEntity.onUse.AddAction(FixAnchor);

		crowbarEntity.onUse.AddAction(OnUseCrowbar);

		coin.ShowCoin();

		for (int i = 0; i < anchors.Length; i++)
		{
			anchors[i].star.Show();
		}

		starCrowbar.Show();
		starLock.Show();
		starOil.Show();
	}

	/// <summary>
	/// Returns true only when every anchor is fixed, and in that case also completes the oil star
	/// and destroys the oil. An empty array returns false.
	/// </summary>
	public bool CheckAnchors()
	{
		for (int i = 0; i < anchors.Length; i++)
		{
			if (!anchors[i].IsFixed)
			{
				break;
			} else

			if (i == anchors.Length - 1)
			{
				// Guards the second and later all-fixed checks.
				if (oilEntity != null)
				{
					starOil.Complete();
					oilEntity.Destroy();
				}

				return true;
			}
		}

		return false;
	}

	public void CheckDoor()
	{
		// CheckAnchors runs first and is not short-circuited away, so the oil is removed as soon
		// as all anchors are fixed, even while the locker remains.
		if (CheckAnchors() && locker.gameObject.activeSelf == false)
		{
			controller.CompleteLevel();
			
			for (int i = 0; i < anchors.Length; i++)
			{
				anchors[i].HideAnchor();
			}
		}
	}

	private void OnUseCrowbar()
	{
		
		starLock.Complete();
		starCrowbar.Complete();

		AudioManager.Instance.PlaySound("Unlock");
		// Shake for 0.2 s after 0.1 s, then slide down 1 unit over 0.7 s while fading over 0.4 s
		// after 0.2 s. Deactivation at the end of the fade is the state CheckDoor tests.
		locker.transform.DOShakeRotation(0.2f, new Vector3(0, 0, 15), 10).SetDelay(0.1f).OnComplete(() =>
		{
			locker.transform.DOLocalMoveY(locker.transform.localPosition.y - 1f, 0.7f);

			locker.DOFade(0, 0.4f).SetDelay(0.2f).OnComplete(() =>
			{
				locker.gameObject.SetActive(false);
				CheckDoor();
			});
		});
	}

	private void FixAnchor()
	{
		// usedObj must carry a Level007Anchor. The IsFixed guard stops a re-oiled anchor from
		// replaying its effects.
		Level007Anchor anchor = (oilEntity.usedObj.GetComponent<Level007Anchor>());

		if (!anchor.IsFixed)
		{
			anchor.HideDamagedAnchor();

			CheckDoor();
		}
	}
}
