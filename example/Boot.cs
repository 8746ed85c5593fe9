/*
 * Builds the whole boot scene in code inside the prefab callback, then instantiates that prefab
 * and returns the copy. Node makes every child object, and Button and Window add the wiring of a
 * target, a method name and an optional argument on top of Node. The callback's order matters:
 * BuildWindows must finish before the shop's balance is read from ui.windows[2], and the black
 * overlay is made last among the UI children. Find searches the result depth first, so on
 * duplicate names the object built earlier wins.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Builds the boot scene from the game's classes, wired as the scene in the editor wires them: the
/// managers, the menu with its level map, the top menu of a level, the eight windows, the
/// on-screen keyboard and the black overlay. It is built as a prefab and instantiated, so every
/// field is set before Awake runs.
/// </summary>
public static class Boot
{
	/// <summary>
	/// Each piece of the joined text ends in a space, so names never merge across the + and the
	/// split gives no empty entries; AudioManager.PlaySound looks a sound up by its object's name,
	/// so each of these strings must match what callers pass, such as "Error".
	/// </summary>
	private static readonly string[] soundNames = ("Drop Magic Unlock Combine MenuClick Error Lever Fire Mouse WoodCreak Pull " +
		"OpeningShutters Iron Glass AxeHit Tap Bell WoodDrop WoodCrunch Cleaning Water Accept WaterPour Water2 Spell Snake " +
		"Matches DrumRoll DragWood DragPaper CottonRip Applause").Split (' ');

	public static GameObject Build ()
	{
		GameObject prefab = EngineHost.CreatePrefab ("Scenes/Boot", root =>
		{
			Transform scene = root.transform;
			Node<PreferencesManager> ("PreferencesManager", scene);
			AudioManager audio = Node<AudioManager> ("AudioManager", scene);
			// ConvertAll keeps the list's order, and every sound becomes a child AudioSource of
			// the AudioManager named exactly after its string.
			audio.sounds = Array.ConvertAll (soundNames, name => Node<AudioSource> (name, audio.transform));
			audio.environmentSound = Node<AudioSource> ("EnvironmentSound", audio.transform);
			audio.menuSound = Node<AudioSource> ("MenuSound", audio.transform);
			GameManager game = Node<GameManager> ("GameManager", scene);
			game.levelsContainer = Node ("Levels", scene).transform;
			Node<ClipManager> ("ClipManager", scene);
			Node<VibrateManager> ("VibrateManager", scene);
			Node<TutorialStarManager> ("TutorialStarManager", scene);
			TutorialController tutorial = Node<TutorialController> ("TutorialController", scene);
			tutorial.hand = Node<SpriteRenderer> ("Hand", tutorial.transform).transform;
			// The tutorial hand starts hidden.
			tutorial.hand.gameObject.SetActive (false);
			Node<global::Console> ("Console", scene);

			// RectTransform is passed as a component so the new object's Transform becomes a
			// RectTransform, which the UI children under it expect.
			UIManager ui = Node<UIManager> ("UI", scene, typeof(RectTransform));
			UIPage menu = BuildMenu (ui, game);
			UIPage topMenu = Node<UIPage> ("TopMenu", ui.transform, typeof(RectTransform));
			topMenu.page = UIManager.Page.GAME;
			topMenu.gameObject.SetActive (false);
			// The argument must equal the window's object name, because ShowWindow finds windows
			// by that name, for example "PauseWindow" built in BuildWindows.
			Button ("PauseButton", topMenu.transform, ui, "ShowWindow", "PauseWindow");
			Button ("HelpButton", topMenu.transform, ui, "ShowWindow", "HelpWindow");
			ui.pages = new[] { menu, topMenu };
			ui.windows = BuildWindows (ui);
			game.iapManager = Node<IAPManager> ("IAPManager", scene);
			// Index 2 is the shop only because BuildWindows returns pause, help, shop in that
			// order; reordering that array breaks this cast. IAPManager refreshes this balance
			// after a paid purchase.
			game.iapManager.shopBalance = ((UIShopWindow)ui.windows[2]).balance;

			UIKeyboardController keyboard = Node<UIKeyboardController> ("KeyboardController", ui.transform, typeof(RectTransform));
			keyboard.keyboardPanel = Node ("KeyboardPanel", keyboard.transform, typeof(RectTransform));
			keyboard.keyboardPanel.SetActive (false);
			// Ten keys whose symbols run from "0" to "9", all under the keyboard panel that starts
			// hidden.
			for (int i = 0; i < 10; i++)
			{
				Node<UIKeyboardButton> ("Key" + i, keyboard.keyboardPanel.transform, typeof(RectTransform), typeof(Image)).symbol = i.ToString ();
			}

			// Made after the other UI children, so it is their last sibling and draws over them.
			// It starts fully transparent and inactive; GameManager.LoadLevel activates it and
			// fades it to black over 1 s.
			game.blackHover = Node<Image> ("BlackHover", ui.transform);
			game.blackHover.color = new Color (0f, 0f, 0f, 0f);
			game.blackHover.gameObject.SetActive (false);
		});

		// Instantiate names the copy with a "(Clone)" suffix, so it is renamed.
		GameObject boot = (GameObject)Object.Instantiate (prefab);
		boot.name = "Boot";
		return boot;
	}

	/// <summary>
	/// The menu page: the level map (10 stages of 9 doors, clouds over the stages not reached), the
	/// radial main-menu button and the mute button.
	/// </summary>
	private static UIPage BuildMenu (UIManager ui, GameManager game)
	{
		UIPage menu = Node<UIPage> ("MenuPage", ui.transform, typeof(RectTransform));
		menu.page = UIManager.Page.MENU;

		UILevelsController map = Node<UILevelsController> ("LevelMap", menu.transform, typeof(RectTransform));
		game.levelsController = map;
		// Ten stages but nine clouds: the first stage has none, so stage index s (from 1) uses
		// clouds[s - 1].
		map.stages = new Transform[10];
		map.clouds = new UIClouds[9];
		for (int stage = 0; stage < 10; stage++)
		{
			map.stages[stage] = Node (string.Format ("Stage{0:D2}", stage + 1), map.transform, typeof(RectTransform)).transform;
			// Stages stack upward 900 units apart: Stage01 at y 0, Stage10 at y 8100.
			map.stages[stage].localPosition = new Vector3 (0f, stage * 900f, 0f);
			// The map lists a stage's doors from its highest level down.
			for (int door = 8; door >= 0; door--)
			{
				// The id is stage * 9 + door + 1, for example stage index 1, door 8 gives
				// LevelButton018 with id 18, placed at y 800 inside Stage02.
				UILevelButton button = Node<UILevelButton> (string.Format ("LevelButton{0:D3}", stage * 9 + door + 1), map.stages[stage], typeof(RectTransform), typeof(Image));
				button.gameObject.tag = "UILevelButton";
				button.id = stage * 9 + door + 1;
				button.transform.localPosition = new Vector3 (0f, door * 100f, 0f);
				// The lock is the button's only child, so it is child 0, which Program.PrintMap
				// reads to tell locked doors from open ones.
				button.lockIcon = Node<Image> ("Lock", button.transform).gameObject;
			}
			if (stage > 0)
			{
				// For stage index 3 this makes Clouds04 in clouds[2], over Stage04, with
				// firstLevel 28, the lowest id of that stage.
				map.clouds[stage - 1] = Node<UIClouds> (string.Format ("Clouds{0:D2}", stage + 1), map.transform, typeof(RectTransform), typeof(Image));
				map.clouds[stage - 1].transform.localPosition = map.stages[stage].localPosition;
				map.clouds[stage - 1].firstLevel = stage * 9 + 1;
			}
		}

		UIMainMenuButton mainMenu = Node<UIMainMenuButton> ("MainMenuButton", menu.transform, typeof(RectTransform), typeof(Image));
		// The main button calls its own MenuButtons method.
		mainMenu.target = mainMenu;
		mainMenu.method = "MenuButtons";
		mainMenu.mainButton = mainMenu.GetComponent<RectTransform> ();
		mainMenu.mainButton.localPosition = new Vector3 (-190f, -290f, 0f);
		mainMenu.backHover = Node<Image> ("BackHover", menu.transform);
		mainMenu.backHover.color = new Color (0f, 0f, 0f, 0f);
		mainMenu.backHover.gameObject.SetActive (false);
		mainMenu.moreGameButton = Button ("MoreGameButton", menu.transform, mainMenu, "OpenMoreGamesWindow").GetComponent<RectTransform> ();
		mainMenu.moreGameButton.localPosition = new Vector3 (0f, -430f, 0f);
		mainMenu.moreGameButton.gameObject.SetActive (false);
		// The store and share buttons sit in this wrapper under the main button, hidden until the
		// wrapper is shown.
		mainMenu.buttonsWrapper = Node<RectTransform> ("ButtonsWrapper", mainMenu.transform);
		mainMenu.buttonsWrapper.gameObject.SetActive (false);
		mainMenu.buttons = new[]
		{
			Button ("StoreButton", mainMenu.buttonsWrapper, ui, "ShowWindow", "StoreWindow").GetComponent<RectTransform> (),
			Button ("ShareButton", mainMenu.buttonsWrapper, game, "GoogleShare").GetComponent<RectTransform> ()
		};

		// UIMuteButton does not exist yet when Button runs, so the target is passed as null and
		// set on the next line, once the component is added.
		UIMuteButton mute = Button ("MuteButton", menu.transform, null, "OnMuteClick").gameObject.AddComponent<UIMuteButton> ();
		mute.GetComponent<UIButton> ().target = mute;
		// The icon is the Image that Button put on the same object.
		mute.muteIcon = mute.GetComponent<Image> ();
		mute.onBtnSprite = Sprite.Create ("SoundOn");
		mute.offBtnSprite = Sprite.Create ("SoundOff");
		return menu;
	}

	/// <summary>
	/// The eight windows, hidden, each named as UIManager.ShowWindow names it.
	/// </summary>
	private static UIWindow[] BuildWindows (UIManager ui)
	{
		// The two toggle sprites are shared by the pause window's mute and star knobs.
		Sprite on = Sprite.Create ("ToggleOn");
		Sprite off = Sprite.Create ("ToggleOff");

		UIPauseWindow pause = Window<UIPauseWindow> ("PauseWindow", ui);
		// Each knob is an Image child of its button; the button calls the pause window, and the
		// knob is what the window swaps sprites on.
		pause.muteIcon = Node<Image> ("MuteKnob", Button ("MuteButton", pause.transform, pause, "OnMuteClick").transform);
		pause.tutorialStarIcon = Node<Image> ("StarKnob", Button ("StarButton", pause.transform, pause, "OnTutorialStarClick").transform);
		pause.onBtnSprite = on;
		pause.offBtnSprite = off;
		Button ("MenuButton", pause.transform, pause, "OnMenuClick");
		Button ("RestartButton", pause.transform, pause, "OnRestartClick");
		Button ("MoreGamesButton", pause.transform, pause, "OpenMoreGamesWindow");
		Button ("ShareButton", pause.transform, pause, "GoogleShare");

		UIHelpWindow help = Window<UIHelpWindow> ("HelpWindow", ui);
		help.balance = Balance (help.transform);
		help.helpPage = Node ("HelpPage", help.transform, typeof(RectTransform));
		help.passPage = Node ("PassPage", help.transform, typeof(RectTransform));
		help.passPage.SetActive (false);
		help.tabLoading = Node ("LoadingTab", help.helpPage.transform, typeof(RectTransform));
		help.tabConnection = Node ("ConnectionTab", help.helpPage.transform, typeof(RectTransform));
		help.tabWatch = Node ("WatchTab", help.helpPage.transform, typeof(RectTransform));
		help.tabPurchase = Node ("PurchaseTab", help.helpPage.transform, typeof(RectTransform));
		Button ("RetryButton", help.tabConnection.transform, help, "UpdateState");
		Button ("WatchButton", help.tabWatch.transform, help, "Watch");
		Button ("PurchaseButton", help.tabPurchase.transform, help, "Purchase");
		Button ("SkipButton", help.passPage.transform, help, "SkipLevel");
		Button ("HelpTabButton", help.transform, help, "ClickHelpButton");
		Button ("PassTabButton", help.transform, help, "ClickPassButton");
		Button ("ShopButton", help.transform, help, "ShowShopWindow");

		// Named "StoreWindow" because the menu's store button shows that name; its position in the
		// returned array is index 2.
		UIShopWindow shop = Window<UIShopWindow> ("StoreWindow", ui);
		shop.balance = Balance (shop.transform);
		shop.normalStore = Node ("NormalStore", shop.transform, typeof(RectTransform));
		shop.promoStore = Node ("PromoStore", shop.transform, typeof(RectTransform));
		shop.promoStore.SetActive (false);
		// These ids must be keys of IAPManager's productCoins, which is indexed directly with the
		// product name.
		foreach (string product in new[] { "coins_120", "coins_360", "coins_1200" })
		{
			UIShopItem item = Node<UIShopItem> ("Item_" + product, shop.normalStore.transform, typeof(RectTransform), typeof(Image));
			// The UIButton is added after Node, so the button sits on the shop item itself and
			// passes the product id to its Purchase method.
			UIButton button = item.gameObject.AddComponent<UIButton> ();
			button.target = item;
			button.method = "Purchase";
			button.argument = product;
		}

		UICoinWindow coin = Window<UICoinWindow> ("CoinWindow", ui);
		coin.balance = Balance (coin.transform);
		coin.addLabel = Node<Text> ("AddLabel", coin.transform);
		// The label starts white but fully transparent.
		coin.addLabel.color = new Color (1f, 1f, 1f, 0f);

		UIBeggarWindow beggar = Window<UIBeggarWindow> ("BeggarWindow", ui);
		beggar.likePage = Node ("LikePage", beggar.transform, typeof(RectTransform));
		beggar.ratePage = Node ("RatePage", beggar.transform, typeof(RectTransform));
		beggar.ratePage.SetActive (false);
		Button ("LikeButton", beggar.likePage.transform, beggar, "Like");
		Button ("RateButton", beggar.ratePage.transform, beggar, "Rate");

		UIQuitWindow quit = Window<UIQuitWindow> ("QuitWindow", ui);
		Button ("QuitButton", quit.transform, quit, "OnQuitClick");
		Button ("BackButton", quit.transform, quit, "OnBackClick");
		Button ("MoreGamesButton", quit.transform, quit, "OpenMoreGamesWindow");

		UIMoreGameWindow moreGames = Window<UIMoreGameWindow> ("MoreGameWindow", ui);
		UIButton gameLink = Button ("GameButton", moreGames.transform, moreGames, "OpenOtherGame", "details?id=com.example.othergame");
		// A second UIButton on the same object, with its own target and method, so the link button
		// also carries an analytics call with the argument "OtherGame".
		UIButton gameEvent = gameLink.gameObject.AddComponent<UIButton> ();
		gameEvent.target = moreGames;
		gameEvent.method = "SendGAEvent";
		gameEvent.argument = "OtherGame";

		UICharacterWindow character = Window<UICharacterWindow> ("CharacterWindow", ui);
		character.charcher = Node<Image> ("Character", character.transform).transform;
		character.scaredFace = Node<Image> ("ScaredFace", character.charcher).gameObject;
		character.pockerFace = Node<Image> ("PockerFace", character.charcher).gameObject;
		character.characterSprites = new[] { Sprite.Create ("Beauty"), Sprite.Create ("Beast"), Sprite.Create ("Flower") };
		GameObject messagePage = Node ("MessagePage", character.transform, typeof(RectTransform));
		// The message page is page 0 and the rate page page 1.
		character.pages = new[] { messagePage, Node ("RatePage", character.transform, typeof(RectTransform)) };
		character.messageWrapper = Node ("MessageWrapper", messagePage.transform, typeof(RectTransform)).transform;
		character.messageBg = Node<Image> ("MessageBg", character.messageWrapper).transform;
		// Text is added before UILabel, and messageText is that same Text component.
		character.label = Node<UILabel> ("MessageText", character.messageWrapper, typeof(Text));
		character.messageText = character.label.GetComponent<Text> ();

		return new UIWindow[] { pause, help, shop, coin, beggar, quit, moreGames, character };
	}

	private static T Window<T> (string name, UIManager ui) where T : UIWindow
	{
		// Every window is a RectTransform with an Image, inactive from the start and given a close
		// button.
		T window = Node<T> (name, ui.transform, typeof(RectTransform), typeof(Image));
		window.gameObject.SetActive (false);
		Button ("CloseButton", window.transform, window, "Close");
		return window;
	}

	private static UIBalance Balance (Transform parent)
	{
		return Node<UIBalance> ("Balance", parent, typeof(Text));
	}

	/// <summary>
	/// A button whose tap calls target's method, with argument when one is given.
	/// </summary>
	private static UIButton Button (string name, Transform parent, MonoBehaviour target, string method, string argument = null)
	{
		// Every button gets a RectTransform and an Image, and the argument stays null when none is
		// given.
		UIButton button = Node<UIButton> (name, parent, typeof(RectTransform), typeof(Image));
		button.target = target;
		button.method = method;
		button.argument = argument;
		return button;
	}

	/// <summary>
	/// A child object of parent with the components, in that order.
	/// </summary>
	public static GameObject Node (string name, Transform parent, params Type[] components)
	{
		// The GameObject constructor adds the components in the order given, so a RectTransform
		// listed first replaces the Transform. SetParent with false keeps the new object's local
		// position, rotation and scale at their defaults relative to the parent.
		GameObject node = new GameObject (name, components);
		node.transform.SetParent (parent, false);
		return node;
	}

	/// <summary>
	/// A child object with the components and then T, which is returned.
	/// </summary>
	public static T Node<T> (string name, Transform parent, params Type[] components) where T : Component
	{
		GameObject node = Node (name, parent, components);
		// When T is already among the components, that one is returned and no second T is added.
		return node.GetComponent<T> () ?? (T)node.AddComponent (typeof(T));
	}

	/// <summary>
	/// The first object named name in root's hierarchy, root included.
	/// </summary>
	public static GameObject Find (GameObject root, string name)
	{
		// The search is pre-order: the object itself first, then each child subtree in child
		// order. For example Find(boot, "ShareButton") returns the menu's share button, not the
		// pause window's, because the menu was built first.
		if (root.name == name)
		{
			return root;
		}
		for (int i = 0; i < root.transform.childCount; i++)
		{
			GameObject found = Find (root.transform.GetChild (i).gameObject, name);
			if (found != null)
			{
				return found;
			}
		}
		// Null when no object in the hierarchy has the name.
		return null;
	}
}
