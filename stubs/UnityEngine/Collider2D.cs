// Stand-in for the Unity engine's Collider2D: the shape that makes an object hit by the pointer while enabled.
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
	}
}
