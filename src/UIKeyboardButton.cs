using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A key of the on-screen keyboard: a tap types its symbol.
/// </summary>
public class UIKeyboardButton : MonoBehaviour, IPointerClickHandler
{
	public string symbol;

	public void OnPointerClick(PointerEventData eventData)
	{
		UIKeyboardController.Instance.PressKey(symbol);
	}
}
