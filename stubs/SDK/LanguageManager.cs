// Stand-in for the SmartLocalization plugin's LanguageManager: gives the text of a key in the current language,
// read from the language file Resources/Localization/<code>.txt next to the running program (one "Key=Text" a line).
using System;
using System.Collections.Generic;
using System.IO;

namespace SmartLocalization
{
	public class LanguageManager
	{
		private static LanguageManager instance;

		private readonly Dictionary<string, string> texts = new Dictionary<string, string> ();

		// Created on first use, with the English texts loaded.
		public static LanguageManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LanguageManager ();
					instance.Load ("en");
				}
				return instance;
			}
		}

		public static bool HasInstance
		{
			get { return instance != null; }
		}

		// Raised after ChangeLanguage has loaded the new texts.
		public event ChangeLanguageEventHandler OnChangeLanguage;

		private LanguageManager ()
		{
		}

		// The text of key in the current language, or null when the language file has no such key.
		public string GetTextValue (string key)
		{
			string text;
			return texts.TryGetValue (key, out text) ? text : null;
		}

		// Loads the language file of languageCode (for example "en" or "de") and raises OnChangeLanguage.
		public void ChangeLanguage (string languageCode)
		{
			Load (languageCode);
			OnChangeLanguage?.Invoke (this);
		}

		private void Load (string languageCode)
		{
			string path = Path.Combine (AppContext.BaseDirectory, "Resources", "Localization", languageCode + ".txt");
			texts.Clear ();
			foreach (string line in File.ReadAllLines (path))
			{
				int separator = line.IndexOf ('=');
				if (separator > 0)
				{
					texts[line.Substring (0, separator)] = line.Substring (separator + 1);
				}
			}
		}
	}
}
