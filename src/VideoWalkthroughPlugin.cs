/*
 * Opens a video walkthrough on Android by passing the current Unity activity and the URL to a
 * static Java method. Any exception is logged and not rethrown, and the using declarations release
 * each Java reference.
 */
using UnityEngine;

public class VideoWalkthroughPlugin
{
    public static void Show(string url)
    {
        try
        {
            using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

            using AndroidJavaClass plugin = new AndroidJavaClass("com.cysario.walkthrough.VideoWalkthroughPlugin");
            plugin.CallStatic("ShowWalkthrough", activity, url);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
        }
    }
}
