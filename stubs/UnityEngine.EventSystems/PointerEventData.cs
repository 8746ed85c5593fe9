// Stand-in for the Unity engine's PointerEventData: where the pointer is, passed to the pointer and drag handlers.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position { get; set; }
	}
}
