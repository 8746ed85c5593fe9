// Stand-in for the Unity engine's IPointerUpHandler: OnPointerUp is called when the object is released.
namespace UnityEngine.EventSystems
{
	public interface IPointerUpHandler
	{
		void OnPointerUp (PointerEventData eventData);
	}
}
