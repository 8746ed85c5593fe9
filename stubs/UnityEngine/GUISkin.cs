// Stand-in for the Unity engine's GUISkin: the styles of the immediate-mode GUI.
namespace UnityEngine
{
	public sealed class GUISkin
	{
		public GUIStyle box { get; } = new GUIStyle ();
	}
}
