// Stand-in for the Unity engine's Rigidbody2D: forces add up into the velocity, and a dynamic body moves by it each
// frame (EngineHost); there are no collisions and no gravity.
namespace UnityEngine
{
	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity { get; set; }

		[field: SerializeField]
		public RigidbodyType2D bodyType { get; set; }

		// Adds the force over this frame to the velocity (unit mass).
		public void AddForce (Vector2 force)
		{
			velocity += force * Time.deltaTime;
		}
	}

	public enum RigidbodyType2D
	{
		Dynamic,
		Static
	}
}
