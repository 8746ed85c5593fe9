// Stand-in for the Unity engine's GUIStyle: how an immediate-mode GUI element lays out its text.
namespace UnityEngine
{
	public sealed class GUIStyle
	{
		public bool wordWrap { get; set; }

		public TextAnchor alignment { get; set; }
	}

	public enum TextAnchor
	{
		UpperLeft,
		MiddleLeft
	}
}
