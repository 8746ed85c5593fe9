// Stand-in for the Unity engine's GUILayout: areas and scroll views are ignored; boxes are recorded.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUILayout
	{
		// The text of every Box drawn in the last EngineHost.DrawGUI pass.
		public static readonly List<string> drawnBoxes = new List<string> ();

		public static void BeginArea (Rect screenRect)
		{
		}

		public static void EndArea ()
		{
		}

		public static Vector2 BeginScrollView (Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			return scrollPosition;
		}

		public static void EndScrollView ()
		{
		}

		public static GUILayoutOption Width (float width)
		{
			return new GUILayoutOption ();
		}

		public static GUILayoutOption Height (float height)
		{
			return new GUILayoutOption ();
		}

		public static void Box (string text)
		{
			drawnBoxes.Add (text);
		}
	}
}
