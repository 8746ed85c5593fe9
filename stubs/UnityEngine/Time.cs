// Stand-in for the Unity engine's Time: a fixed frame length of 1/30 s and the game time, advanced by EngineHost.Step.
namespace UnityEngine
{
	public static class Time
	{
		// Tolerance for waits and invokes, so 30 frames of 1/30 s reach one second despite float rounding.
		internal const double epsilon = 1e-5;

		// Game time kept in double so long runs do not drift.
		internal static double timeValue;

		public static float deltaTime
		{
			get { return 1f / 30f; }
		}

		public static float time
		{
			get { return (float)timeValue; }
		}

		internal static void Reset ()
		{
			timeValue = 0;
		}
	}
}
