// Stand-in for the Unity engine's AudioSource: whether it is playing, and a record of the plays.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		// The object name of every source played, oldest first; cleared when the host resets.
		public static List<string> plays = new List<string> ();

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			plays.Add (gameObject.name);
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}
}
