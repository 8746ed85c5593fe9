// Stand-in for the Unity engine's Renderer: a component that draws when enabled.
namespace UnityEngine
{
	public class Renderer : Component
	{
		[field: SerializeField]
		public bool enabled { get; set; } = true;
	}
}
