using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows the pages (the menu, or the top menu during a level) and the windows, which it finds by
/// their object names, e.g. "StoreWindow".
/// </summary>
public class UIManager : MonoBehaviour
{
	public enum Page
	{
		MENU,
		GAME
	}

	public static UIManager Instance { get; private set; }

	public UIPage[] pages;
	public UIWindow[] windows;

	private readonly List<UIWindow> shownWindows = new List<UIWindow>();

	/// <summary>
	/// The windows start hidden; they are initialised here so that, for example,
	/// UICharacterWindow.Instance is there before the first dialog.
	/// </summary>
	private void Awake()
	{
		Instance = this;

		for (int i = 0; i < windows.Length; i++)
		{
			windows[i].Initialize();
		}
	}

	/// <summary>
	/// The back key on the menu asks whether to quit.
	/// </summary>
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && IsPageShown(Page.MENU))
		{
			ShowWindow("QuitWindow");
		}
	}

	public void ShowPage(Page page)
	{
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].gameObject.SetActive(pages[i].page == page);
		}
	}

	private bool IsPageShown(Page page)
	{
		for (int i = 0; i < pages.Length; i++)
		{
			if (pages[i].page == page && pages[i].gameObject.activeSelf)
			{
				return true;
			}
		}

		return false;
	}

	public void HideTopMenu()
	{
		for (int i = 0; i < pages.Length; i++)
		{
			if (pages[i].page == Page.GAME)
			{
				pages[i].gameObject.SetActive(false);
			}
		}
	}

	public void ShowWindow(string name)
	{
		UIWindow window = GetWindow(name);
		SetLastShown(window);
		window.Show();
	}

	/// <summary>
	/// Closes the window shown last that is still open.
	/// </summary>
	public void CloseWindow()
	{
		for (int i = shownWindows.Count - 1; i >= 0; i--)
		{
			UIWindow window = shownWindows[i];
			shownWindows.RemoveAt(i);

			if (window.gameObject.activeSelf)
			{
				window.Close();
				return;
			}
		}
	}

	public void OpenMoreGamesWindow()
	{
		ShowWindow("MoreGameWindow");
	}

	public void ShowCharacterWindow(Vector2 characterPosition, Vector2 bubblePosition, string labelKey, UICharacterPages page, UICharacterSprite sprite)
	{
		UICharacterWindow window = (UICharacterWindow)GetWindow("CharacterWindow");
		SetLastShown(window);
		window.ShowCharacter(characterPosition, bubblePosition, labelKey, page, sprite);
	}

	private void SetLastShown(UIWindow window)
	{
		shownWindows.Remove(window);
		shownWindows.Add(window);
	}

	private UIWindow GetWindow(string name)
	{
		for (int i = 0; i < windows.Length; i++)
		{
			if (windows[i].gameObject.name == name)
			{
				return windows[i];
			}
		}

		return null;
	}
}
