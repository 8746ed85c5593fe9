using UnityEngine;
using UnityEngine.EventSystems;

// Can be dropped onto any GameObject with a collider for tap behaviour
// Also requires EventSystem component somewhere in the scene

public abstract class TapBehaviour : MonoBehaviour, IPointerClickHandler
{
	/// <summary>
	/// Needs a collider on this object and an EventSystem in the scene to receive clicks.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)  
	{
		OnTap(eventData.position);
		return;
	}

	// Implement this for specific tap behaviour in child class
	public abstract void OnTap(Vector2 tapPosition);
}
