/*
 * Completes the level once every lever is active, and shows the coin when the last lever in the
 * array is switched.
 */
using DG.Tweening;
using UnityEngine;

public class Level003LeversController : MonoBehaviour
{
	public Level003Lever[] levers;
	public LocationController controller;
	public Coin coin;

	private void Start()
	{
		// Requires a non-empty array. The lever's Awake has already created onActive.
		levers[levers.Length - 1].onActive.AddAction(() =>
		{
			coin.ShowCoin();
		});
	}

	/// <summary>
	/// Stops at the first inactive lever. Completion fires only when the last index is reached with
	/// all levers active.
	/// </summary>
	public void CheckLevers()
	{
		for (int i = 0; i < levers.Length; i++)
		{
			if (!levers[i].IsActive)
			{
				break;
			}

			if (i == levers.Length - 1)
			{
				// Delayed 0.6 s to match the lever's rotation time. Invoke finds the method by
				// name, so renaming CompleteLevel would break this call.
				Invoke("CompleteLevel", 0.6f);
			}
		}
	}

	private void CompleteLevel()
	{
		AudioManager.Instance.PlaySound("Unlock");
		transform.DOShakeScale(0.2f, 0.2f, 10);
		controller.CompleteLevel();
	}
}
