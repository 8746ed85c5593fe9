// Stand-in for the Unity engine's Rigidbody2D: no physics runs; forces only add up into the velocity.
namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }

		[field: SerializeField]
		public RigidbodyType2D bodyType { get; set; }

		// Adds the force to the velocity (unit mass, one second).
		public void AddForce (Vector2 force)
		{
			velocity += force;
		}
	}

	public enum RigidbodyType2D
	{
		Dynamic,
		Kinematic,
		Static
	}
}
