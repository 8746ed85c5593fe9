/*
 * Key-and-door puzzle. Once either key part reports a combine, the key's return position is reset
 * and the key and door stars appear. Using the key within 1 unit of the door completes the level.
 * Start also shows a -45 tutorial tilt hint.
 */
using DG.Tweening;
using UnityEngine;

public class Level004Door : MonoBehaviour
{
	public Entity keyEntity;
	public Entity keyPartOne;
	public Entity keyPartTwo;

	public LocationController controller;
	public TutorialStar starKey;
	public TutorialStar starDoor;

	private void Start()
	{
		keyPartOne.onCombine.AddAction(() =>
		{
			OnCombine();
		});

		keyPartTwo.onCombine.AddAction(() =>
		{
			OnCombine();
		});

		keyEntity.minDistanceToUse = 1f;
		keyEntity.onUse.AddAction(OnComplete);

		TutorialController.Instance.Till(-45);
	}

	/// <summary>
	/// Both key parts must carry a Level004Till component, or GetComponent returns null here.
	/// </summary>
	private void OnCombine()
	{
		keyPartOne.GetComponent<Level004Till>().star.Complete();
		keyPartTwo.GetComponent<Level004Till>().star.Complete();

		// Makes the combined key return to where it was assembled instead of its earlier spawn
		// point.
		keyEntity.startPosition = keyEntity.transform.position;

		starKey.Show();
		starDoor.Show();
	}

	private void OnComplete()
	{
		AudioManager.Instance.PlaySound("Unlock");

		starDoor.Complete();
		starKey.Complete();
		transform.DOShakeScale(0.2f, 0.2f, 10);
		controller.CompleteLevel();
	}
}
