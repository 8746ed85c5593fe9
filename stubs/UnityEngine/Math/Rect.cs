// Stand-in for the Unity engine's Rect: a screen rectangle; GUILayout ignores it, so it keeps nothing.
namespace UnityEngine
{
	public struct Rect
	{
		public Rect (float x, float y, float width, float height)
		{
		}
	}
}
