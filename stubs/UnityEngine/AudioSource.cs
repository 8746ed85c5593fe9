// Stand-in for the Unity engine's AudioSource: only whether it is playing.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}
}
