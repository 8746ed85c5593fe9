/*
 * Drives the game's menu, pause, help, store, dialog, console and vibration screens from Xunit
 * facts, then checks the results in PreferencesManager, GameManager and recorded lists such as
 * AudioSource.plays, Application.openedURLs, AppStore.purchases and GameAnalytics.designEvents.
 * Most facts reach a screen through the GameTest helpers Level, Click, Get and Run. Between taps
 * they advance time with Run, so animations, loads and tweens have settled before the assertions
 * read positions or active flags. The help-window fact also starts a local TCP listener on
 * proxyPort, so the game's connection check passes only after the listener starts.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GameAnalyticsSDK;
using SmartLocalization;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menu and window jobs, each played from the boot scene.
/// </summary>
public class ShellTests : GameTest
{
	/// <summary>
	/// Shorthand for the singleton, so every fact reads and writes the same saved progress, balance
	/// and settings.
	/// </summary>
	private static PreferencesManager Preferences
	{
		get { return PreferencesManager.Instance; }
	}

	[Fact]
	public void LevelMapShowsProgressScrollsToItAndLoadsAnOpenLevel ()
	{
		// The progress is saved before EngineHost.Reset and Boot.Build, so the level map is built
		// from it: button 012 and below unlocked, 013 locked, clouds cleared up to group 02.
		Preferences.SetLastOpenedLevelID (12);
		EngineHost.Reset ();
		GameObject game = Boot.Build ();
		Level001Prefab.Register ();
		// Two and a half seconds let the map finish scrolling; with level 12 open the map ends at
		// y = -1200.
		Run (2.5f);
		Assert.False (Find (Find (game, "LevelButton012"), "Lock").activeSelf);
		Assert.True (Find (Find (game, "LevelButton013"), "Lock").activeSelf);
		Assert.False (Find (game, "Clouds02").activeSelf);
		Assert.True (Find (game, "Clouds03").activeSelf);
		Assert.Equal (-1200f, Find (game, "LevelMap").transform.localPosition.y, 1);
		// Tapping the locked 013 must not start a level; only the tap on 001 loads, so the current
		// location id ends at 1.
		EngineHost.Tap (Find (game, "LevelButton013"));
		EngineHost.Tap (Find (game, "LevelButton001"));
		Run (2.5f);
		Assert.Equal (1, GameManager.Instance.currentLocationController.id);
		Assert.False (Find (game, "MenuPage").activeSelf);
	}

	[Fact]
	public void PauseWindowTogglesSettingsOpensMoreGamesSharesRestartsAndGoesToTheMenu ()
	{
		// An empty setup callback gives a bare level 3 with the normal game UI over it.
		Level (3, root => { });
		Click ("PauseButton");
		Click ("PauseWindow/MuteButton");
		Click ("StarButton");
		Run (0.5f);
		Assert.False (AudioManager.Instance.SoundsEnbled ());
		// A knob x of -13 is the muted position after the toggle's half-second slide.
		Assert.Equal (-13f, Get ("MuteKnob").transform.localPosition.x, 1);
		Assert.False (Preferences.GetTutorialStarsState ());
		Assert.Equal ("ToggleOff", Get ("StarKnob").GetComponent<Image> ().sprite.name);
		Click ("PauseWindow/MoreGamesButton");
		Assert.True (Get ("MoreGameWindow").activeSelf);
		Click ("MoreGameWindow/CloseButton");
		Click ("PauseWindow/ShareButton");
		Assert.Contains ("share", Application.openedURLs.Single ());
		// After the restart and its 2.5 s reload, pass state 2 is saved for level 3 and the pause
		// window is hidden.
		Click ("RestartButton");
		Run (2.5f);
		Assert.Equal (2, Preferences.GetPassState (3));
		Assert.False (Get ("PauseWindow").activeSelf);
		Click ("PauseButton");
		Click ("PauseWindow/MenuButton");
		Assert.True (Get ("MenuPage").activeSelf);
		Assert.Null (GameManager.Instance.currentLocation);
	}

	[Fact]
	public void MuteButtonOnTheMenuMutesAndUnmutes ()
	{
		Click ("MenuPage/MuteButton");
		Assert.False (AudioManager.Instance.SoundsEnbled ());
		Assert.Equal ("SoundOff", Get ("MenuPage/MuteButton").GetComponent<Image> ().sprite.name);
		// While muted, the first click plays no sound; after unmuting, the second click plays
		// MenuClick.
		Assert.Empty (AudioSource.plays);
		Click ("MenuPage/MuteButton");
		Assert.Equal ("SoundOn", Get ("MenuPage/MuteButton").GetComponent<Image> ().sprite.name);
		Assert.Equal (new[] { "MenuClick" }, AudioSource.plays);
	}

	[Fact]
	public void MainMenuButtonOpensAndClosesItsRing ()
	{
		// One second lets the ring animate open; StoreButton then sits at y 100 and MoreGameButton
		// at y -270.
		Click ("MainMenuButton");
		Run (1f);
		Assert.True (Get ("ButtonsWrapper").activeSelf);
		Assert.Equal (100f, Get ("StoreButton").transform.localPosition.y, 1);
		Assert.Equal (-270f, Get ("MoreGameButton").transform.localPosition.y, 1);
		Click ("MoreGameButton");
		Assert.True (Get ("MoreGameWindow").activeSelf);
		Click ("MainMenuButton");
		Run (1f);
		Assert.False (Get ("ButtonsWrapper").activeSelf);
		Assert.False (Get ("MoreGameButton").activeSelf);
	}

	[Fact]
	public void BackKeyOnTheMenuAsksToQuit ()
	{
		// Escape opens QuitWindow after a 0.1 s step; BackButton closes it without a quit request,
		// and only QuitButton sets Application.quitRequested.
		EngineHost.PressKey (KeyCode.Escape);
		Run (0.1f);
		Click ("QuitWindow/BackButton");
		Assert.False (Get ("QuitWindow").activeSelf);
		Assert.False (Application.quitRequested);
		EngineHost.PressKey (KeyCode.Escape);
		Run (0.1f);
		Click ("QuitButton");
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public async Task HelpWindowSellsTheWalkthroughAndTheSkip ()
	{
		Level (7, root => { });
		// Thirty coins is too little here; the first purchase attempt below opens StoreWindow
		// instead of unlocking.
		Preferences.SetBalance (30);
		Click ("HelpButton");
		// The listener below is not started yet, so this check ends on ConnectionTab.
		Connect ();
		Assert.True (Get ("ConnectionTab").activeSelf);
		// The proxy on this machine now answers each request with an empty page, until it is stopped.
		TcpListener internet = new TcpListener (IPAddress.Loopback, proxyPort);
		internet.Start ();
		CancellationTokenSource stop = new CancellationTokenSource ();
		// Serves one connection at a time until stop is cancelled, so every retry below gets an
		// answer.
		Task answering = Task.Run (async () =>
		{
			while (true)
			{
				TcpClient client;
				try
				{
					// Cancelling stop makes the pending accept throw OperationCanceledException,
					// which ends the loop.
					client = await internet.AcceptTcpClientAsync (stop.Token);
				}
				catch (System.OperationCanceledException)
				{
					return;
				}
				using (client)
				using (StreamReader request = new StreamReader (client.GetStream ()))
				{
					// Header lines are read up to the blank line that ends the request, before the
					// reply is written.
					while (request.ReadLine () != "")
					{
					}
					// A 200 reply with no body and Connection: close lets the client finish
					// reading at once.
					byte[] answer = Encoding.ASCII.GetBytes ("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
					client.GetStream ().Write (answer, 0, answer.Length);
				}
			}
		});
		Click ("RetryButton");
		Connect ();
		Click ("PurchaseButton");
		Assert.True (Get ("StoreWindow").activeSelf);
		Click ("StoreWindow/CloseButton");
		// With 180 coins the walkthrough unlocks, the Level007.mp4 clip is requested through
		// AndroidJavaClass, and an UnlockWalkthrough:7 design event is sent.
		Preferences.SetBalance (180);
		Click ("PurchaseButton");
		Connect ();
		// Cancel first, then wait for the task to return, and only then stop the listener, so no
		// accept is still pending on a stopped socket.
		stop.Cancel ();
		await answering;
		internet.Stop ();
		Assert.True (Get ("WatchTab").activeSelf);
		Assert.True (Preferences.WalkthroughtUnlocked (7));
		Assert.Contains ("Level007.mp4", string.Join (" ", AndroidJavaClass.calls));
		Assert.Contains ("UnlockWalkthrough:7", GameAnalytics.designEvents);
		Click ("PassTabButton");
		Click ("SkipButton");
		Run (3f);
		// The skip spends the rest of the 180 coins, leaving 0, and after 3 s the next level, 8,
		// is open.
		Assert.Equal (0, Preferences.GetBalance ());
		Assert.Equal (8, Preferences.GetLastOpenedLevelID ());
		// On level 82 a skip with 120 coins plays Error and leaves the balance unchanged.
		Level (82, root => { });
		Preferences.SetBalance (120);
		Click ("HelpButton");
		Click ("SkipButton");
		Assert.Equal ("Error", AudioSource.plays.Last ());
		Assert.Equal (120, Preferences.GetBalance ());
	}

	private void Connect ()
	{
		// Waits while LoadingTab is shown, at most 400 rounds of 25 ms wall time plus 0.05 s game
		// time (about 10 s real, 20 s game).
		for (int frame = 0; frame < 400 && Get ("LoadingTab").activeSelf; frame++)
		{
			Thread.Sleep (25);
			Run (0.05f);
		}
	}

	[Fact]
	public void ShopBuysCoinsOnlyWhenPaid ()
	{
		Click ("MainMenuButton");
		Run (1f);
		Click ("StoreButton");
		// Before SetPaid the purchase is still recorded in AppStore.purchases but adds no coins;
		// the second, paid one adds 360, giving two entries.
		Click ("Item_coins_360");
		Assert.Equal (0, Preferences.GetBalance ());
		AppStore.SetPaid (true);
		Click ("Item_coins_360");
		Assert.Equal (360, Preferences.GetBalance ());
		Assert.Equal ("360", Get ("StoreWindow/Balance").GetComponent<Text> ().text);
		Assert.Equal (new[] { "coins_360", "coins_360" }, AppStore.purchases);
	}

	[Fact]
	public void CoinFoundInALevelAddsItsCoinsOnce ()
	{
		// The setup callback places a Coin with a sprite and 2D collider at the level root's
		// origin.
		GameObject level = Level (4, root => Make ("Coin", root.transform, Vector3.zero, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(Coin)));
		Coin coin = Find (level, "Coin").GetComponent<Coin> ();
		coin.ShowCoin ();
		Run (0.5f);
		EngineHost.Tap (coin.gameObject);
		Run (1f);
		// The coin's value is checked only as a range, 3 to 9 inclusive.
		Assert.InRange (Preferences.GetBalance (), 3, 9);
		Assert.True (Preferences.GetCoinState (4));
		Assert.False (Get ("CoinWindow").activeSelf);
		// Once level 4's coin state is saved, ShowCoin leaves the collider off, so the coin cannot
		// be taken twice.
		coin.ShowCoin ();
		Assert.False (coin.GetComponent<Collider2D> ().enabled);
	}

	[Fact]
	public void RatePromptOpensOnTheMenuAfterALevelWasCompleted ()
	{
		Preferences.SetLastOpenedLevelID (2);
		Level (2, root => { });
		Click ("PauseButton");
		Click ("PauseWindow/MenuButton");
		Click ("LikeButton");
		Click ("RateButton");
		Assert.False (Get ("BeggarWindow").activeSelf);
		Assert.Equal ("market://details?id=com.example.game", Application.openedURLs.Single ());
		Assert.True (Preferences.IsBeggarShown ());
	}

	[Fact]
	public void MoreGamesWindowOpensTheGameLinkAndSendsItsEvent ()
	{
		Click ("MainMenuButton");
		Run (1f);
		Click ("MoreGameButton");
		Click ("GameButton");
		Assert.Equal ("market://details?id=com.example.othergame", Application.openedURLs.Single ());
		Assert.Equal ("OtherGame", GameAnalytics.designEvents.Single ());
	}

	[Fact]
	public void CharacterDialogShowsItsMessageAndRunsOnCloseWhenClosed ()
	{
		bool closed = false;
		UICharacterWindow.Instance.onClose.AddAction (() => closed = true);
		// The second vector, (3, 4), sets where the message sits; its x of 3 is checked on
		// MessageWrapper.
		UIManager.Instance.ShowCharacterWindow (new Vector2 (1f, 2f), new Vector2 (3f, 4f), "LabelLevel051Notification", UICharacterPages.messagePage, UICharacterSprite.BEAST);
		Assert.Equal ("Well done! The next room is waiting for you.", Get ("MessageText").GetComponent<Text> ().text);
		Assert.Equal ("Beast", Get ("Character").GetComponent<Image> ().sprite.name);
		Assert.Equal (3f, Get ("MessageWrapper").transform.position.x, 3);
		Click ("CharacterWindow/CloseButton");
		Assert.True (closed);
		Assert.False (Get ("CharacterWindow").activeSelf);
	}

	[Fact]
	public void LocalizedTextFollowsTheLanguage ()
	{
		// A fresh LocalizedText gets its key before its first update, so the 0.1 s step fills in
		// the English text.
		GameObject title = Make ("Title", Get ("MenuPage").transform, Vector3.zero, typeof(Text), typeof(LocalizedText));
		title.GetComponent<LocalizedText> ().localizedKey = "LabelLevel051Notification";
		Run (0.1f);
		Assert.Equal ("Well done! The next room is waiting for you.", title.GetComponent<Text> ().text);
		// Changing the language rewrites the text at once, without another Run.
		LanguageManager.Instance.ChangeLanguage ("de");
		Assert.Equal ("Gut gemacht! Der nächste Raum wartet auf dich.", title.GetComponent<Text> ().text);
	}

	[Fact]
	public void Level50LeadsToClip50WhoseDialogLoadsLevel51 ()
	{
		EngineHost.CreatePrefab ("Clips/Clip050", root => root.AddComponent<Clip050_1> ());
		EngineHost.CreatePrefab ("Levels/Level051", root => root.AddComponent<LocationController> ().id = 51);
		// Completing level 50 first plays the Clip050 prefab, whose character dialog leads to
		// level 51 once closed.
		Level (50, root => { }).GetComponent<LocationController> ().CompleteLevel ();
		// 3.5 s for the clip to load, 5 s for its dialog, then 3.5 s after closing for level 51 to
		// load.
		Run (3.5f);
		Assert.NotNull (GameManager.Instance.currentLocation.GetComponent<Clip050_1> ());
		Run (5f);
		Click ("CharacterWindow/CloseButton");
		Run (3.5f);
		Assert.Equal (51, GameManager.Instance.currentLocationController.id);
	}

	[Fact]
	public void ConsoleDrawsLogMessages ()
	{
		// A console added now takes the message before its first frame.
		new GameObject ("NewConsole", typeof (global::Console));
		Debug.Log ("Hello console");
		// One engine step lets the console start, and the GUI pass records its drawn boxes, both
		// holding the message.
		EngineHost.Step ();
		EngineHost.DrawGUI ();
		Assert.Equal (2, GUILayout.drawnBoxes.Count);
		Assert.All (GUILayout.drawnBoxes, box => Assert.Contains ("Hello console", box));
	}

	[Fact]
	public void VibratesOnlyWhileTheSettingIsNormal ()
	{
		VibrateManager.Instance.Vibrate (0.5f, 100);
		Run (0.6f);
		Preferences.SetVibrateState (PreferencesManager.VibrateState.OFF);
		// With vibration set to OFF this call records nothing, so only the first Vibrate(100)
		// appears.
		VibrateManager.Instance.Vibrate (0f);
		Run (0.1f);
		Assert.Equal (new[] { "Vibrate(100)" }, Vibration.vibrations);
	}

	public class Rag : ScrubBehaviour
	{
		/// <summary>
		/// Counts OnScrubbed calls, so the fact can check that it fires exactly once.
		/// </summary>
		public int scrubbed;

		public override void OnScrubbed ()
		{
			scrubbed++;
		}
	}

	[Fact]
	public void ScrubbingLongEnoughCallsOnScrubbedOnce ()
	{
		GameObject level = Level (9, root => Make ("Rag", root.transform, Vector3.zero, typeof(BoxCollider2D), typeof(Rag)));
		Rag rag = Find (level, "Rag").GetComponent<Rag> ();
		rag.scrubSound = "Cleaning";
		// A single 20-step drag of 5 units is not enough to scrub.
		EngineHost.Drag (rag.gameObject, new Vector3 (5f, 0f, 0f), 20);
		Assert.Equal (0, rag.scrubbed);
		// After the back and forth strokes OnScrubbed has fired once, and the last sound played is
		// the rag's scrubSound.
		EngineHost.Drag (rag.gameObject, new Vector3 (-5f, 0f, 0f), 20);
		EngineHost.Drag (rag.gameObject, new Vector3 (5f, 0f, 0f), 20);
		Assert.Equal (1, rag.scrubbed);
		Assert.Equal ("Cleaning", AudioSource.plays.Last ());
	}
}
