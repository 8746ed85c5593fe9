using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A door on the level map. It is open up to the last opened level and locked after it; tapping
/// an open one loads its level.
/// </summary>
public class UILevelButton : MonoBehaviour, IPointerClickHandler
{
	public int id;
	public GameObject lockIcon;

	private bool IsOpen
	{
		get { return id <= PreferencesManager.Instance.GetLastOpenedLevelID(); }
	}

	public void UpdateButtonState()
	{
		lockIcon.SetActive(!IsOpen);
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		if (IsOpen)
		{
			AudioManager.Instance.PlaySound("MenuClick");
			GameManager.Instance.LoadLevel(id);
		}
	}
}
