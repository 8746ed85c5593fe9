/*
 * When every lock is at state 3, sets IsComplete, hides all locks and completes the level. The
 * book reads IsComplete to ignore further taps.
 */
using UnityEngine;

public class Level012LocksController : MonoBehaviour
{
	public bool IsComplete { get; private set; }
	public Level012Lock[] locks;
	public LocationController controller;

	public void CheckLocks()
	{
		// Breaks at the first closed lock. An empty array never completes.
		for (int i = 0; i < locks.Length; i++)
		{
			if (!locks[i].IsOpened())
			{
				break;
			}
			if (i == locks.Length - 1)
			{
				IsComplete = true;
				CompleteLevel();
			}
		}
	}

	private void CompleteLevel()
	{
		for (int i = 0; i < locks.Length; i++)
		{
			locks[i].Hide();
		}
		controller.CompleteLevel();
	}
}
