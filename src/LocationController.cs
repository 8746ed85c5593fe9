using UnityEngine;

/// <summary>
/// The root of a level prefab. Completing or skipping the level opens the next one on the map and,
/// after 1 s, goes on to it: clip 50 after level 50, the menu after the last level.
/// </summary>
public class LocationController : MonoBehaviour
{
	private const float nextLevelDelay = 1f;

	public int id;

	private bool isComplete;

	public int GetLevelID ()
	{
		return id;
	}

	public bool IsCompleteLevel ()
	{
		return isComplete;
	}

	/// <summary>
	/// Works once; later calls do nothing. The last level opens no level after it.
	/// </summary>
	public void CompleteLevel ()
	{
		if (isComplete)
		{
			return;
		}

		isComplete = true;

		if (id < GameManager.Instance.maxLevels && PreferencesManager.Instance.GetLastOpenedLevelID () < id + 1)
		{
			PreferencesManager.Instance.SetLastOpenedLevelID (id + 1);
		}

		Invoke ("LoadNextLevel", nextLevelDelay);
	}

	/// <summary>
	/// Moves on as if the level were completed.
	/// </summary>
	public void SkipLevel ()
	{
		CompleteLevel ();
	}

	private void LoadNextLevel ()
	{
		if (id == 50)
		{
			// Clip 50 plays between levels 50 and 51 and loads level 51 itself.
			ClipManager.Instance.LoadClip (50);
		}
		else if (id < GameManager.Instance.maxLevels)
		{
			GameManager.Instance.LoadLevel (id + 1);
		}
		else
		{
			GameManager.Instance.BackToMenu ();
		}
	}
}
