/*
 * When the real key is used, turns off the fake keys, completes the lock's star, fades the lock
 * out after a one-second delay and completes the level at once.
 */
using DG.Tweening;
using UnityEngine;

public class Level076Lock : MonoBehaviour
{
	public LocationController controller;
	public TutorialStar starLock;
	public Entity key;
	public Collider2D[] fakeKeys;

	private void Start()
	{
		starLock.Show();
		key.onUse.AddAction(delegate
		{
			AudioManager.Instance.PlaySound("Unlock");
			for (int i = 0; i < fakeKeys.Length; i++)
			{
				fakeKeys[i].enabled = false;
			}
			starLock.Complete();
			GetComponent<SpriteRenderer>().DOFade(0, 0.3f).SetDelay(1f);
			controller.CompleteLevel();
		});
	}
}
