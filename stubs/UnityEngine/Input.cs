// Stand-in for the Unity engine's Input: the pointer position, the tilt and key presses, all set through EngineHost.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		private static readonly Vector3 flat = new Vector3 (0, 0, -1);

		internal static readonly HashSet<KeyCode> pendingKeys = new HashSet<KeyCode> ();

		private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();

		// The pointer's world point (x, y, 0).
		public static Vector3 mousePosition { get; internal set; }

		// (0, 0, -1) while the phone lies flat.
		public static Vector3 acceleration { get; internal set; } = flat;

		public static bool GetKeyDown (KeyCode key)
		{
			return keysDown.Contains (key);
		}

		internal static void BeginFrame ()
		{
			keysDown.UnionWith (pendingKeys);
			pendingKeys.Clear ();
		}

		internal static void EndFrame ()
		{
			keysDown.Clear ();
		}

		internal static void Reset ()
		{
			mousePosition = Vector3.zero;
			acceleration = flat;
			pendingKeys.Clear ();
			keysDown.Clear ();
		}
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}
}
