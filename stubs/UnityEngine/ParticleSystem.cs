// Stand-in for the Unity engine's ParticleSystem: there is no renderer, so Play and Stop do nothing.
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		public void Play ()
		{
		}

		public void Stop ()
		{
		}
	}
}
