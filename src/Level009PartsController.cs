/*
 * Completes the level once every part reports LEFT, then hides all the lines.
 */
using UnityEngine;
using DG.Tweening;

public class Level009PartsController : MonoBehaviour
{
	public Level009Part[] parts;
	public LocationController controller;

	public void CheckParts()
	{
		// Stops at the first invalid part. Only reaching the last index calls Complete, so an
		// empty array never completes.
		for (int i = 0; i < parts.Length; i++)
		{
			if (!parts[i].IsValid())
			{
				break;
			}
			if (i == parts.Length - 1)
			{
				Complete();
			}
		}
	}

	private void Complete()
	{
		AudioManager.Instance.PlaySound("Unlock");
		transform.DOShakeScale(0.1f, 0.1f, 10, 90f, true);
		for (int i = 0; i < parts.Length; i++)
		{
			parts[i].HideLine();
		}
		controller.CompleteLevel();
	}
}
