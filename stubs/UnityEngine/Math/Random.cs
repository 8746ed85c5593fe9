// Stand-in for the Unity engine's Random: a seedable random source (System.Random underneath) so runs can be repeated.
namespace UnityEngine
{
	public static class Random
	{
		private static System.Random generator = new System.Random (0);

		// Restarts the sequence from the given seed.
		public static void InitState (int seed)
		{
			generator = new System.Random (seed);
		}

		// A value in 0..1 (both ends included).
		private static float NextValue ()
		{
			return (float)(generator.Next (0, 16777217) / 16777216.0);
		}

		// A value between min and max (both ends included).
		public static float Range (float min, float max)
		{
			return min + (max - min) * NextValue ();
		}

		// An integer from min up to but not including max; min when they are equal; in (max, min] when max is below min.
		public static int Range (int min, int max)
		{
			if (max > min)
			{
				return min + generator.Next (max - min);
			}
			if (max == min)
			{
				return min;
			}
			return min - generator.Next (min - max);
		}
	}
}
