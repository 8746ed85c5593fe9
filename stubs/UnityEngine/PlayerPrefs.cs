// Stand-in for the Unity engine's PlayerPrefs: integer preferences kept in a text file, written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		private static bool loaded;

		private static string filePath = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");

		// The file the preferences are kept in; setting it makes the next access read that file.
		public static string FilePath
		{
			set
			{
				filePath = value;
				loaded = false;
			}
		}

		public static int GetInt (string key, int defaultValue)
		{
			Load ();
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Load ();
			values[key] = value;
			Save ();
		}

		public static void DeleteAll ()
		{
			Load ();
			values.Clear ();
			Save ();
		}

		// Reads the file again (EngineHost.Reset).
		internal static void Reload ()
		{
			loaded = false;
			Load ();
		}

		// One line per key: key=value.
		private static void Save ()
		{
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (filePath)));
			File.WriteAllLines (filePath, values.Select (pair => pair.Key + "=" + pair.Value.ToString (CultureInfo.InvariantCulture)));
		}

		private static void Load ()
		{
			if (loaded)
			{
				return;
			}
			loaded = true;
			values.Clear ();
			if (!File.Exists (filePath))
			{
				return;
			}
			foreach (string line in File.ReadAllLines (filePath))
			{
				int separator = line.LastIndexOf ('=');
				if (separator > 0)
				{
					values[line.Substring (0, separator)] = int.Parse (line.Substring (separator + 1), CultureInfo.InvariantCulture);
				}
			}
		}
	}
}
