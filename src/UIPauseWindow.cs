/*
 * Pause menu. Buttons leave to the menu or restart, and two toggles switch sound and tutorial
 * stars. Each toggle slides its knob to x = 13 with the on sprite or to -13 with the off sprite.
 * OnWidgetEnable resyncs both toggles with their saved states whenever the window is shown.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIPauseWindow : UIWindow
{
	public Image muteIcon;
	public Image tutorialStarIcon;
	public Sprite onBtnSprite;
	public Sprite offBtnSprite;

	public void OnMenuClick()
	{
		AudioManager.Instance.PlaySound("MenuClick");
		// The window closes before leaving so it does not stay open over the menu.
		UIManager.Instance.CloseWindow();
		GameManager.Instance.BackToMenu();
	}

	public void OnRestartClick()
	{
		AudioManager.Instance.PlaySound("MenuClick");
		UIManager.Instance.CloseWindow();
		GameManager.Instance.RestartLevel();
		// Restart also hides the on-screen keyboard.
		UIKeyboardController.Instance.HideKeyboard();
	}

	public void UpdateMuteIconState()
	{
		if (AudioManager.Instance.SoundsEnbled())
		{
			muteIcon.transform.DOLocalMoveX(13f, 0.3f);
			muteIcon.sprite = onBtnSprite;
		}
		else
		{
			muteIcon.transform.DOLocalMoveX(-13f, 0.3f);
			muteIcon.sprite = offBtnSprite;
		}
	}

	public void OnMuteClick()
	{
		// Toggled first so the icon reflects the new state.
		AudioManager.Instance.ToggleMute();
		AudioManager.Instance.PlaySound("MenuClick");
		UpdateMuteIconState();
	}

	public void UpdateTutorialStarIconState()
	{
		if (PreferencesManager.Instance.GetTutorialStarsState())
		{
			tutorialStarIcon.transform.DOLocalMoveX(13f, 0.3f);
			tutorialStarIcon.sprite = onBtnSprite;
		}
		else
		{
			tutorialStarIcon.transform.DOLocalMoveX(-13f, 0.3f);
			tutorialStarIcon.sprite = offBtnSprite;
		}
	}

	public void OnTutorialStarClick()
	{
		// Switched before the icon update, which reads the saved state.
		TutorialStarManager.Instance.SwitchStars();
		AudioManager.Instance.PlaySound("MenuClick");
		UpdateTutorialStarIconState();
	}

	public void OpenMoreGamesWindow()
	{
		UIManager.Instance.OpenMoreGamesWindow();
	}

	public void GoogleShare()
	{
		GameManager.Instance.GoogleShare();
	}

	public override void OnWidgetEnable()
	{
		base.OnWidgetEnable();

		UpdateMuteIconState();
		UpdateTutorialStarIconState();
	}
}
