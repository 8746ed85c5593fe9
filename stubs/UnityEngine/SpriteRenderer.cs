// Stand-in for the Unity engine's SpriteRenderer: the sprite an object shows, its tint and mirroring.
namespace UnityEngine
{
	public sealed class SpriteRenderer : Component
	{
		[field: SerializeField]
		public Sprite sprite { get; set; }

		[field: SerializeField]
		public Color color { get; set; } = Color.white;

		[field: SerializeField]
		public bool flipX { get; set; }

		[field: SerializeField]
		public bool flipY { get; set; }
	}
}
