// Stand-in for the Unity engine's Animator: records the state it was told to play.
namespace UnityEngine
{
	public sealed class Animator : Behaviour
	{
		// The state passed to the last Play; null after Stop.
		public string currentState { get; private set; }

		public void Play (string stateName)
		{
			currentState = stateName;
		}

		public void Stop ()
		{
			currentState = null;
		}
	}
}
