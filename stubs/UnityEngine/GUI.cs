// Stand-in for the Unity engine's immediate-mode GUI: only the skin the scripts style.
namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin { get; } = new GUISkin ();
	}
}
