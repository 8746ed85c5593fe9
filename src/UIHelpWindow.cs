/*
 * Help window offering a paid walkthrough video and a paid level skip. The visible tab depends on
 * an online check and on whether the walkthrough is unlocked, and a short balance opens the shop.
 * Start caches the singletons every action uses.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

public class UIHelpWindow : UIWindow
{
    public GameObject tabConnection;
    public GameObject tabWatch;
    public GameObject tabPurchase;
    public GameObject tabLoading;

    public GameObject helpPage;
    public GameObject passPage;

    public UIBalance balance;

    private GameManager gameManager;
    private PreferencesManager prefManager;
    /// <summary>
    /// Coin prices: skipping costs 120 and unlocking the walkthrough costs 60.
    /// </summary>
    private int skipCosts = 120;
    private int helpCosts = 60;

    private string shopPath = "StoreWindow";

    private void Start()
    {
        gameManager = GameManager.Instance;
        prefManager = PreferencesManager.Instance;
    }

    /// <summary>
    /// Requests a fixed page and reports false on any request error, true otherwise. The callback
    /// runs only after the request finishes.
    /// </summary>
    private IEnumerator CheckInternetConnection(Action<bool> action)
    {
        using WWW www = new WWW("http://google.com");

        yield return www;

        if (www.error != null)
        {
            action(false);
        }
        else
        {
            action(true);
        }
    }

    /// <summary>
    /// Callers hide all tabs before showing one, so at most one tab is visible.
    /// </summary>
    private void HideAllTabs()
    {
        tabConnection.SetActive(false);
        tabWatch.SetActive(false);
        tabPurchase.SetActive(false);
        tabLoading.SetActive(false);
    }

    public void ShowShopWindow()
    {
        UIManager.Instance.ShowWindow(shopPath);
    }

    public void ClickHelpButton()
    {
        // Switches only when the page is not already open, so repeat clicks make no sound.
        if (!helpPage.activeSelf)
        {
			AudioManager.Instance.PlaySound("MenuClick");
			passPage.SetActive(false);
            helpPage.SetActive(true);
        }
    }

    public void ClickPassButton()
    {
        if (!passPage.activeSelf)
        {
			AudioManager.Instance.PlaySound("MenuClick");
			passPage.SetActive(true);
            helpPage.SetActive(false);
        }
    }

    public override void OnWidgetEnable()
    {
        UpdateState();
    }

    public void Watch()
    {
        AudioManager.Instance.PlaySound("MenuClick");
		// The level id is zero-padded to three digits, e.g. 7 becomes 007.
		VideoWalkthroughPlugin.Show(string.Format("http://video.example/walkthrough/100_doors_beast_clash/Level{0:D3}.mp4", gameManager.currentLocationController.id));
    }

    public void Purchase()
    {
		AudioManager.Instance.PlaySound("MenuClick");
		// On success it charges, unlocks and plays the video, then reruns UpdateState so the
		// purchase tab becomes the watch tab.
		if (balance.GetBalance() >= helpCosts)
        {
            balance.MinusBalance(helpCosts);
            prefManager.UnlockWalkthrough(gameManager.currentLocationController.id);
            Watch();
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("UnlockWalkthrough", gameManager.currentLocationController.id);
            UpdateState();
        }
        else
        {
            ShowShopWindow();
        }
    }

    public void UpdateState()
    {
        HideAllTabs();
        // The loading tab stays until the async check replaces it. The balance below refreshes at
        // once without waiting.
        tabLoading.SetActive(true);

        StartCoroutine(CheckInternetConnection((bool connected) =>
        {
            HideAllTabs();

            if (connected)
            {
                if (prefManager.WalkthroughtUnlocked(gameManager.currentLocationController.id))
                {
                    tabWatch.SetActive(true);
                }
                else
                {
                    tabPurchase.SetActive(true);
                }
            }
            else
            {
                tabConnection.SetActive(true);
            }
        }));

        balance.UpdateBalance();
    }

    public void SkipLevel()
    {
        AudioManager.Instance.PlaySound("MenuClick");
		if (balance.GetBalance() >= skipCosts)
        {
            // Refuses to skip past maxLevels. With maxLevels 100 and id 100, 101 > 100, so it
            // plays an error and charges nothing.
            if ((gameManager.currentLocationController.id + 1) <= gameManager.maxLevels)
            {
                balance.MinusBalance(skipCosts);
                gameManager.currentLocationController.SkipLevel();
                Close();
            }
            else
            {
                AudioManager.Instance.PlaySound("Error");
            }
        }
        else
        {
            ShowShopWindow();
        }
    }
}
