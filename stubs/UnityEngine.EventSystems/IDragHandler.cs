// Stand-in for the Unity engine's IDragHandler: OnDrag is called when the object is dragged a step.
namespace UnityEngine.EventSystems
{
	public interface IDragHandler
	{
		void OnDrag (PointerEventData eventData);
	}
}
