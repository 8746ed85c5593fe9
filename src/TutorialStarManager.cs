using UnityEngine;

/// <summary>
/// Turns the hint stars on or off from the pause window.
/// </summary>
public class TutorialStarManager : MonoBehaviour
{
	public static TutorialStarManager Instance { get; private set; }

	void Awake ()
	{
		Instance = this;
	}

	/// <summary>
	/// Flips the tutorial-stars setting at once and shows or hides the stars that are shown.
	/// </summary>
	public void SwitchStars ()
	{
		PreferencesManager.Instance.SetTutorialStarsState (!PreferencesManager.Instance.GetTutorialStarsState ());
		TutorialStar.UpdateShownStars ();
	}
}
