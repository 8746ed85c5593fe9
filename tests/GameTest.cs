using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts a new player on the boot scene that the start builds.
/// </summary>
public abstract class GameTest
{
	protected readonly GameObject boot;

	protected GameTest ()
	{
		PlayerPrefs.FilePath = Path.Combine (Path.GetTempPath (), "GameTestPlayerPrefs.txt");
		EngineHost.Reset ();
		PlayerPrefs.DeleteAll ();
		AppStore.Reset ();
		GameAnalyticsSDK.GameAnalytics.designEvents.Clear ();
		Vibration.vibrations.Clear ();
		SmartLocalization.LanguageManager.Instance.ChangeLanguage ("en");
		boot = Boot.Build ();
		Run (1f);
	}

	protected static GameObject Make (string name, Transform parent, Vector3 position, params Type[] components)
	{
		GameObject made = new GameObject (name, components);
		made.transform.SetParent (parent, false);
		made.transform.position = position;
		return made;
	}

	/// <summary>
	/// Registers level id as built by build and loads it as the game does; returns the level.
	/// </summary>
	protected GameObject Level (int id, Action<GameObject> build)
	{
		EngineHost.CreatePrefab (string.Format ("Levels/Level{0:D3}", id), root =>
		{
			root.AddComponent<LocationController> ().id = id;
			build (root);
		});
		GameManager.Instance.LoadLevel (id);
		Run (2f);
		return GameManager.Instance.currentLocation;
	}

	protected static GameObject Find (GameObject root, string name)
	{
		return Boot.Find (root, name);
	}

	/// <summary>
	/// The object at path in the boot scene, e.g. "PauseWindow/MuteButton": each name is searched
	/// inside the one before.
	/// </summary>
	protected GameObject Get (string path)
	{
		GameObject found = boot;
		foreach (string name in path.Split ('/'))
		{
			found = Find (found, name);
		}
		return found;
	}

	protected void Tap (string path)
	{
		EngineHost.Tap (Get (path));
	}

	protected static void Run (float seconds)
	{
		EngineHost.RunFor (seconds);
	}
}
