// Stand-in for the Unity engine's Resources: loads the assets the host registered (EngineHost.CreatePrefab).
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		// Null when nothing (alive) is registered under path.
		public static Object Load (string path)
		{
			return assets.TryGetValue (path, out Object asset) && asset != null ? asset : null;
		}

		public static ResourceRequest LoadAsync (string path)
		{
			return new ResourceRequest (Load (path));
		}

		public static AsyncOperation UnloadUnusedAssets ()
		{
			return new AsyncOperation ();
		}

		internal static void Register (string path, Object asset)
		{
			assets[path] = asset;
		}

		internal static void Clear ()
		{
			assets.Clear ();
		}
	}
}
