// Stand-in for the Unity engine's TextMesh: text shown in the world, with its colour.
namespace UnityEngine
{
	public sealed class TextMesh : Component
	{
		[field: SerializeField]
		public string text { get; set; } = "";

		[field: SerializeField]
		public Color color { get; set; } = Color.white;
	}
}
