using UnityEngine;

/// <summary>
/// Clouds that cover a part of the level map until the player reaches its first level.
/// </summary>
public class UIClouds : MonoBehaviour
{
	public int firstLevel;

	public void UpdateCloudsState()
	{
		gameObject.SetActive(PreferencesManager.Instance.GetLastOpenedLevelID() < firstLevel);
	}
}
