// Stand-in for the Unity engine's PolygonCollider2D: a polygonal Collider2D.
namespace UnityEngine
{
	public sealed class PolygonCollider2D : Collider2D
	{
	}
}
