using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loads the levels and goes back to the menu. A level is the prefab Resources/Levels/LevelNNN,
/// loaded behind the black overlay like ClipManager loads a clip.
/// </summary>
public class GameManager : MonoBehaviour
{
	private const string packageName = "com.example.game";

	public static GameManager Instance { get; private set; }

	public GameObject currentLocation { get; set; }
	public LocationController currentLocationController;
	public Transform levelsContainer;
	public Image blackHover;
	public int maxLevels = 82;
	public UILevelsController levelsController;
	public IAPManager iapManager;

	private ResourceRequest request;
	private int requestedLevel;

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// Starts loading the level's prefab, e.g. level 7 from Levels/Level007.
	/// </summary>
	public void Preload(int id)
	{
		requestedLevel = id;
		request = Resources.LoadAsync(string.Format("Levels/Level{0:D3}", id));
	}

	/// <summary>
	/// The overlay fades to black over 1 s, then the level replaces the current location and the
	/// overlay fades out.
	/// </summary>
	public void LoadLevel(int id)
	{
		if (request == null || requestedLevel != id)
		{
			Preload(id);
		}

		blackHover.gameObject.SetActive(true);
		DOTween.Kill(blackHover, false);

		blackHover.DOFade(1, 1).OnComplete(() =>
		{
			PlayLevel(id);
		});
	}

	private void PlayLevel(int id)
	{
		Object asset = request.asset;
		request = null;
		RemoveLocation();

		if (asset == null)
		{
			Debug.LogError(string.Format("No level {0:D3}", id));
			BackToMenu();
		}
		else
		{
			PreferencesManager.Instance.SetPassState(id, PreferencesManager.Instance.GetPassState(id) + 1);

			currentLocation = (GameObject)Instantiate(asset);
			currentLocation.transform.SetParent(levelsContainer);
			currentLocation.transform.position = Vector3.zero;
			currentLocationController = currentLocation.GetComponent<LocationController>();

			UIKeyboardController.Instance.HideKeyboard();
			UIManager.Instance.ShowPage(UIManager.Page.GAME);
		}

		Resources.UnloadUnusedAssets();

		blackHover.DOFade(0, 1).OnComplete(() =>
		{
			blackHover.gameObject.SetActive(false);
		});
	}

	private void RemoveLocation()
	{
		if (currentLocation != null)
		{
			currentLocation.SetActive(false);
			Destroy(currentLocation);
		}

		currentLocation = null;
		currentLocationController = null;
		TutorialController.Instance.Reset();
	}

	public void RestartLevel()
	{
		LoadLevel(currentLocationController.GetLevelID());
	}

	/// <summary>
	/// Leaves the level for the menu and its level map. Once a level was completed, the rate prompt
	/// opens each time the player is back on the menu, until the player rates the game.
	/// </summary>
	public void BackToMenu()
	{
		RemoveLocation();
		UIKeyboardController.Instance.HideKeyboard();
		UIManager.Instance.ShowPage(UIManager.Page.MENU);
		levelsController.UpdateLevelButtons();

		if (!PreferencesManager.Instance.IsBeggarShown() && PreferencesManager.Instance.GetLastOpenedLevelID() > 1)
		{
			UIManager.Instance.ShowWindow("BeggarWindow");
		}
	}

	public void Rate()
	{
		Application.OpenURL("market://details?id=" + packageName);
	}

	public void GoogleShare()
	{
		Application.OpenURL("https://plus.google.com/share?url=" + System.Uri.EscapeDataString("https://play.google.com/store/apps/details?id=" + packageName));
	}

	public IAPManager GetIAPManager()
	{
		return iapManager;
	}
}
