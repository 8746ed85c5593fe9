using UnityEngine;

public class UIQuitWindow : UIWindow
{

	/// <summary>
	/// Quit the application.
	/// </summary>
	public void OnQuitClick()
	{
		
		AudioManager.Instance.PlaySound("MenuClick");
        // Application.Quit is ignored while running in the Unity editor, so this only ends a built
        // player.
        Application.Quit();
	}
    public void OnBackClick()
    {
        // Plays the same click sound as quitting, then leaves closing the window to UIManager.
        AudioManager.Instance.PlaySound("MenuClick");
        UIManager.Instance.CloseWindow();
    }
    public void OpenMoreGamesWindow()
    {
        UIManager.Instance.OpenMoreGamesWindow();
    }
}
