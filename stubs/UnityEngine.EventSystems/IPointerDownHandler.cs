// Stand-in for the Unity engine's IPointerDownHandler: OnPointerDown is called when the object is pressed.
namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler
	{
		void OnPointerDown (PointerEventData eventData);
	}
}
