// Stand-in for the Unity engine's IPointerClickHandler: OnPointerClick is called when the object is tapped (pressed and released on it).
namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler
	{
		void OnPointerClick (PointerEventData eventData);
	}
}
