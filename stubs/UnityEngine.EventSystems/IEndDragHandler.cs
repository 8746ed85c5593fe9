// Stand-in for the Unity engine's IEndDragHandler: OnEndDrag is called when the object is no longer dragged.
namespace UnityEngine.EventSystems
{
	public interface IEndDragHandler
	{
		void OnEndDrag (PointerEventData eventData);
	}
}
