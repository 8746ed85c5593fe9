// Stand-in for the Unity engine's PlayerPrefs: typed key/value preferences kept in a text file, written on every change.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// Values are int, float or string.
		private static readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		private static bool loaded;

		private static string filePath = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");

		// The file the preferences are kept in; setting it makes the next access read that file.
		public static string FilePath
		{
			get { return filePath; }
			set
			{
				filePath = value;
				loaded = false;
			}
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Get (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			Set (key, value);
		}

		public static float GetFloat (string key, float defaultValue = 0f)
		{
			return Get (key, defaultValue);
		}

		public static void SetFloat (string key, float value)
		{
			Set (key, value);
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Get (key, defaultValue);
		}

		public static void SetString (string key, string value)
		{
			Set (key, value ?? "");
		}

		public static bool HasKey (string key)
		{
			Load ();
			return values.ContainsKey (key);
		}

		public static void DeleteKey (string key)
		{
			Load ();
			values.Remove (key);
			Save ();
		}

		public static void DeleteAll ()
		{
			Load ();
			values.Clear ();
			Save ();
		}

		// One line per key: key, type letter (i, f, s) and value, tab separated and escaped.
		public static void Save ()
		{
			Load ();
			StringBuilder text = new StringBuilder ();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string type = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
				string value = pair.Value is float number ? number.ToString ("R", CultureInfo.InvariantCulture) : pair.Value.ToString ();
				text.Append (Escape (pair.Key)).Append ('\t').Append (type).Append ('\t').Append (Escape (value)).Append ('\n');
			}
			string directory = Path.GetDirectoryName (Path.GetFullPath (filePath));
			Directory.CreateDirectory (directory);
			File.WriteAllText (filePath, text.ToString ());
		}

		// Reads the file again (EngineHost.Reset).
		internal static void Reload ()
		{
			loaded = false;
			Load ();
		}

		// A key holding another type gives the default, as in Unity.
		private static T Get<T> (string key, T defaultValue)
		{
			Load ();
			return values.TryGetValue (key, out object value) && value is T typed ? typed : defaultValue;
		}

		private static void Set (string key, object value)
		{
			Load ();
			values[key] = value;
			Save ();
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
				string[] parts = line.Split ('\t');
				if (parts.Length != 3)
				{
					continue;
				}
				string key = Unescape (parts[0]);
				string value = Unescape (parts[2]);
				switch (parts[1])
				{
					case "i":
						values[key] = int.Parse (value, CultureInfo.InvariantCulture);
						break;
					case "f":
						values[key] = float.Parse (value, CultureInfo.InvariantCulture);
						break;
					default:
						values[key] = value;
						break;
				}
			}
		}

		private static string Escape (string text)
		{
			return text.Replace ("\\", "\\\\").Replace ("\t", "\\t").Replace ("\n", "\\n").Replace ("\r", "\\r");
		}

		private static string Unescape (string text)
		{
			StringBuilder result = new StringBuilder ();
			for (int index = 0; index < text.Length; index++)
			{
				char character = text[index];
				if (character == '\\' && index + 1 < text.Length)
				{
					index++;
					character = text[index] == 't' ? '\t' : text[index] == 'n' ? '\n' : text[index] == 'r' ? '\r' : text[index];
				}
				result.Append (character);
			}
			return result.ToString ();
		}
	}
}
