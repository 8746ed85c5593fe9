// Stand-in for the Unity engine's IBeginDragHandler: OnBeginDrag is called when the object is starts being dragged.
namespace UnityEngine.EventSystems
{
	public interface IBeginDragHandler
	{
		void OnBeginDrag (PointerEventData eventData);
	}
}
