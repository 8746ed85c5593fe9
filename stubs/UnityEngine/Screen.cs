// Stand-in for the Unity engine's Screen: a fixed portrait screen; one screen unit is one world unit.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width
		{
			get { return 720; }
		}
	}
}
