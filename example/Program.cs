using UnityEngine;

/// <summary>
/// The start: builds the boot scene, registers level 1 and plays it from the level map as a new
/// player would, printing what happens.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Application.logMessageReceived += (message, stackTrace, type) => Print (type + ": " + message);
		EngineHost.Reset ();
		PlayerPrefs.DeleteAll ();
		GameObject boot = Boot.Build ();
		Level001Prefab.Register ();
		EngineHost.RunFor (1f);
		Print ("Menu shown: " + Boot.Find (boot, "MenuPage").activeSelf);
		PrintMap (boot);

		Print ("Tap the door of level 1 on the map.");
		EngineHost.Tap (Boot.Find (boot, "LevelButton001"));
		EngineHost.RunFor (2f);
		GameObject level = GameManager.Instance.currentLocation;
		Print ("Level loaded: " + level.name + ", top menu shown: " + Boot.Find (boot, "TopMenu").activeSelf + ", menu shown: " + Boot.Find (boot, "MenuPage").activeSelf);

		for (int i = 1; i <= 3; i++)
		{
			Print ("Tap wood plank " + i + ".");
			EngineHost.Tap (Boot.Find (level, "WoodPlank" + i));
			EngineHost.RunFor (0.5f);
		}
		Print ("Level 1 complete: " + GameManager.Instance.currentLocationController.IsCompleteLevel ());

		// Level 2 is not built here, so the game goes back to the menu after trying to load it.
		EngineHost.RunFor (3f);
		Print ("Menu shown: " + Boot.Find (boot, "MenuPage").activeSelf + ", rate prompt shown: " + Boot.Find (boot, "BeggarWindow").activeSelf);
		PrintMap (boot);
		Print ("Sounds played: " + string.Join (", ", AudioSource.plays));
	}

	private static void PrintMap (GameObject boot)
	{
		int open = 0;
		for (int id = 1; id <= 90; id++)
		{
			if (!Boot.Find (boot, string.Format ("LevelButton{0:D3}", id)).transform.GetChild (0).gameObject.activeSelf)
			{
				open = id;
			}
		}
		Print ("Level map: levels 1 to " + open + " open, the rest locked; last opened level " + PreferencesManager.Instance.GetLastOpenedLevelID ());
	}

	private static void Print (string line)
	{
		System.Console.WriteLine (string.Format ("[{0,5:0.00} s] {1}", Time.time, line));
	}
}
