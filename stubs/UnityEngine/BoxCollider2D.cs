// Stand-in for the Unity engine's BoxCollider2D: a rectangular Collider2D.
namespace UnityEngine
{
	public sealed class BoxCollider2D : Collider2D
	{
	}
}
