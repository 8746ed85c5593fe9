// Stand-in for the Unity engine's AudioSource: there is no sound, so Play and Stop do nothing.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public void Play ()
		{
		}

		public void Stop ()
		{
		}
	}
}
