// Stand-in for the Unity engine's PointerEventData: where the pointer is, passed to the pointer and drag handlers.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public PointerEventData (Vector2 position)
		{
			this.position = position;
		}

		public Vector2 position { get; set; }
	}
}
