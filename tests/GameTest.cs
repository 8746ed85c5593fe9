using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Base of the tests: each starts a new player on the boot scene that the start builds. A test may
/// then build a level of its own and play it by the names of its objects.
/// </summary>
public abstract class GameTest
{
	protected static readonly Type box = typeof (BoxCollider2D), sprite = typeof (SpriteRenderer);

	protected readonly GameObject boot;

	/// <summary>The level loaded last; its objects are found, tapped and dragged by name.</summary>
	protected GameObject level;

	// The root, controller and hint star of the level prefab being built: for wiring it up in build.
	protected Transform scene;
	protected LocationController controller;
	protected TutorialStar star;

	/// <summary>
	/// The port of the proxy on this machine that every request of the game goes through. Nothing
	/// listens there, so the game finds no connection, unless a test listens there itself.
	/// </summary>
	protected static readonly int proxyPort;

	static GameTest ()
	{
		TcpListener proxy = new TcpListener (IPAddress.Loopback, 0);
		proxy.Start ();
		proxyPort = ((IPEndPoint)proxy.LocalEndpoint).Port;
		proxy.Stop ();
		HttpClient.DefaultProxy = new WebProxy ("http://127.0.0.1:" + proxyPort);
	}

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
	/// Registers level id as built by build and loads it as the game does; returns the level (kept in level).
	/// </summary>
	protected GameObject Level (int id, Action<GameObject> build)
	{
		EngineHost.CreatePrefab (string.Format ("Levels/Level{0:D3}", id), root =>
		{
			scene = root.transform;
			controller = root.AddComponent<LocationController> ();
			controller.id = id;
			build (root);
		});
		GameManager.Instance.LoadLevel (id);
		Run (2f);
		return level = GameManager.Instance.currentLocation;
	}

	/// <summary>Loads level id built with a hidden star, then by build.</summary>
	protected void Build (int id, Action build)
	{
		Level (id, root =>
		{
			star = HiddenStar ();
			build ();
		});
	}

	/// <summary>A child of the level being built at (x, y) with the types and a T, which it returns.</summary>
	protected T Add<T> (string name, float x, float y, params Type[] types) where T : Component
	{
		GameObject made = Make (name, scene, new Vector3 (x, y, 0), types);
		return made.GetComponent<T> () ?? made.AddComponent<T> ();
	}

	/// <summary>An empty child of the level being built at (x, y).</summary>
	protected Transform Spot (string name, float x, float y)
	{
		return Add<Transform> (name, x, y);
	}

	/// <summary>A hint star, inactive until it is shown.</summary>
	protected TutorialStar HiddenStar ()
	{
		TutorialStar made = Add<TutorialStar> ("Star", 0, 0);
		made.gameObject.SetActive (false);
		return made;
	}

	/// <summary>An item to drag onto the targets; it takes input only when on.</summary>
	protected Entity Item (string name, float x, float y, bool on, params Transform[] targets)
	{
		Entity item = Add<Entity> (name, x, y, box, sprite);
		item.GetComponent<Collider2D> ().enabled = on;
		item.objects.AddRange (targets);
		return item;
	}

	/// <summary>The level's coin, hidden until the level shows it.</summary>
	protected Coin NewCoin (float x = 4, float y = 4)
	{
		return Off (Clear (Add<Coin> ("Coin", x, y, box, sprite)));
	}

	/// <summary>Makes the component's sprite transparent.</summary>
	protected static T Clear<T> (T component) where T : Component
	{
		component.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		return component;
	}

	/// <summary>Turns the component's collider off.</summary>
	protected static T Off<T> (T component) where T : Component
	{
		component.GetComponent<Collider2D> ().enabled = false;
		return component;
	}

	protected static GameObject Find (GameObject root, string name)
	{
		return Boot.Find (root, name);
	}

	/// <summary>The object of the level by its name.</summary>
	protected GameObject Find (string name)
	{
		return Find (level, name);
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

	/// <summary>Taps the object at path in the boot scene.</summary>
	protected void Click (string path)
	{
		EngineHost.Tap (Get (path));
	}

	/// <summary>Closes the character dialog and waits for it to go.</summary>
	protected void CloseDialog ()
	{
		Click ("CharacterWindow/CloseButton");
		Run (0.6f);
	}

	/// <summary>Taps the objects of the level in turn.</summary>
	protected void Tap (params string[] names)
	{
		foreach (string name in names)
		{
			EngineHost.Tap (Find (name));
		}
	}

	/// <summary>Drags the object onto the target, then runs seconds.</summary>
	protected void DragTo (string name, string target, float seconds = 0.5f)
	{
		EngineHost.Drag (Find (name), Find (target).transform.position);
		Run (seconds);
	}

	/// <summary>Drags the object by (x, y) in steps frames.</summary>
	protected void Swipe (string name, float x, float y, int steps = 5)
	{
		GameObject swiped = Find (name);
		EngineHost.Drag (swiped, swiped.transform.position + new Vector3 (x, y, 0), steps);
	}

	/// <summary>Presses the symbols of code on the open keyboard.</summary>
	protected static void Type (string code)
	{
		foreach (char symbol in code)
		{
			UIKeyboardController.Instance.PressKey (symbol.ToString ());
		}
	}

	/// <summary>Jerks the lying phone by x for a frame and lays it back: a shake above 1.5.</summary>
	protected static void Shake (float x = 3f)
	{
		EngineHost.SetAcceleration (new Vector3 (x, 0f, -1f));
		EngineHost.Step ();
		EngineHost.SetAcceleration (new Vector3 (0f, 0f, -1f));
		EngineHost.Step ();
	}

	/// <summary>The alpha of the object's sprite.</summary>
	protected float Alpha (string name)
	{
		return Find (name).GetComponent<SpriteRenderer> ().color.a;
	}

	/// <summary>Whether the object's collider is on, so that it takes input.</summary>
	protected bool IsOn (string name)
	{
		return Find (name).GetComponent<Collider2D> ().enabled;
	}

	/// <summary>Taps the coin twice: the first tap adds 3 to 9 coins, the second none.</summary>
	protected void Collect ()
	{
		int balance = PreferencesManager.Instance.GetBalance ();
		Tap ("Coin");
		int added = PreferencesManager.Instance.GetBalance ();
		Tap ("Coin");
		Assert.InRange (added - balance, 3, 9);
		Assert.Equal (added, PreferencesManager.Instance.GetBalance ());
	}

	protected static bool IsComplete ()
	{
		return GameManager.Instance.currentLocationController.IsCompleteLevel ();
	}

	/// <summary>Asserts that level id is complete and the next one opened.</summary>
	protected static void Done (int id)
	{
		Assert.True (IsComplete ());
		Assert.Equal (id + 1, PreferencesManager.Instance.GetLastOpenedLevelID ());
	}

	protected static void Run (float seconds)
	{
		EngineHost.RunFor (seconds);
	}
}
