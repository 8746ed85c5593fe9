using UnityEngine;
using DG.Tweening;

/// <summary>
/// When every part reports IsValid, shows the ox ear and the coin, deactivates each part and
/// completes the level.
/// </summary>
public class Level016Controller : MonoBehaviour
{
	public Level016Part[] parts;
	public Coin coin;
	public SpriteRenderer oxEar;
	public LocationController controller;

	public void CheckParts()
	{
		// Breaks at the first invalid part. An empty array never completes.
		for (int i = 0; i < parts.Length; i++)
		{
			if(!parts[i].IsValid)
			{
				break;
			}
			if(i == parts.Length - 1)
			{
				CompleteLevel();
			}
		}
	}

	private void CompleteLevel()
	{
		oxEar.DOFade(1f, 0.3f);
		coin.ShowCoin();
		for (int i = 0; i < parts.Length; i++)
		{
			parts[i].Deactivate();
		}
		controller.CompleteLevel();
	}
}
