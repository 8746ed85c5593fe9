using UnityEngine;

/// <summary>
/// The player's progress and settings, kept through PlayerPrefs so they outlive a restart.
/// </summary>
public class PreferencesManager : MonoBehaviour
{
	public enum VibrateState
	{
		NORMAL,
		OFF
	}

	public static PreferencesManager Instance { get; private set; }

	private void Awake()
	{
		Instance = this;
	}

	public int GetBalance()
	{
		return PlayerPrefs.GetInt("Balance", 0);
	}

	public void SetBalance(int value)
	{
		PlayerPrefs.SetInt("Balance", value);
	}

	/// <summary>
	/// The highest level the player may open; level 1 is always open.
	/// </summary>
	public int GetLastOpenedLevelID()
	{
		return PlayerPrefs.GetInt("LastOpenedLevelID", 1);
	}

	public void SetLastOpenedLevelID(int level)
	{
		PlayerPrefs.SetInt("LastOpenedLevelID", level);
	}

	/// <summary>
	/// True once the coin of the level was collected.
	/// </summary>
	public bool GetCoinState(int level)
	{
		return PlayerPrefs.GetInt("Coin" + level, 0) == 1;
	}

	public void SetCoinState(int level)
	{
		PlayerPrefs.SetInt("Coin" + level, 1);
	}

	public bool WalkthroughtUnlocked(int level)
	{
		return PlayerPrefs.GetInt("Walkthrough" + level, 0) == 1;
	}

	public void UnlockWalkthrough(int level)
	{
		PlayerPrefs.SetInt("Walkthrough" + level, 1);
	}

	/// <summary>
	/// How many times the level was started.
	/// </summary>
	public int GetPassState(int level)
	{
		return PlayerPrefs.GetInt("PassState" + level, 0);
	}

	public void SetPassState(int level, int state)
	{
		PlayerPrefs.SetInt("PassState" + level, state);
	}

	/// <summary>
	/// Whether the hint stars show; on by default.
	/// </summary>
	public bool GetTutorialStarsState()
	{
		return PlayerPrefs.GetInt("TutorialStars", 1) == 1;
	}

	public void SetTutorialStarsState(bool state)
	{
		PlayerPrefs.SetInt("TutorialStars", state ? 1 : 0);
	}

	public VibrateState GetVibrateState()
	{
		return (VibrateState)PlayerPrefs.GetInt("VibrateState", (int)VibrateState.NORMAL);
	}

	public void SetVibrateState(VibrateState state)
	{
		PlayerPrefs.SetInt("VibrateState", (int)state);
	}

	public bool GetMuteState()
	{
		return PlayerPrefs.GetInt("Mute", 0) == 1;
	}

	public void SetMuteState(bool state)
	{
		PlayerPrefs.SetInt("Mute", state ? 1 : 0);
	}

	/// <summary>
	/// Records that the rate prompt has done its job, so it is not offered again.
	/// </summary>
	public void ShowBeggar()
	{
		PlayerPrefs.SetInt("BeggarShown", 1);
	}

	public bool IsBeggarShown()
	{
		return PlayerPrefs.GetInt("BeggarShown", 0) == 1;
	}
}
