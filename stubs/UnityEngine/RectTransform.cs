// Stand-in for the Unity engine's RectTransform: the transform of UI objects, with a size.
namespace UnityEngine
{
	public sealed class RectTransform : Transform
	{
		[field: SerializeField]
		public Vector2 sizeDelta { get; set; }
	}
}
