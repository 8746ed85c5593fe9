/*
 * Opens another game via the app store scheme and logs a design event named by the game title.
 */
using UnityEngine;

public class UIMoreGameWindow : UIWindow
{
    public void OpenOtherGame(string link)
    {
        Application.OpenURL("market://" + link);
    }

    public void SendGAEvent(string gameTitle)
    {
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(gameTitle);
    }
}
