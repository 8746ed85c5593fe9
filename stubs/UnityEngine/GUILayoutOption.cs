// Stand-in for the Unity engine's GUILayoutOption: a size hint for an immediate-mode GUI element (ignored).
namespace UnityEngine
{
	public sealed class GUILayoutOption
	{
		internal GUILayoutOption ()
		{
		}
	}
}
