using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A hint star. Its object is active only while it is shown (from Show until Complete) and the
/// tutorial-stars setting is on; keep it inactive in the prefab.
/// </summary>
public class TutorialStar : MonoBehaviour
{
	private static readonly List<TutorialStar> shownStars = new List<TutorialStar> ();

	private bool isShown;

	public void Show ()
	{
		if (!isShown)
		{
			isShown = true;
			shownStars.Add (this);
		}

		UpdateVisibility ();
	}

	public void Complete ()
	{
		isShown = false;
		shownStars.Remove (this);
		UpdateVisibility ();
	}

	/// <summary>
	/// Shows or hides every shown star after the setting changed.
	/// </summary>
	internal static void UpdateShownStars ()
	{
		shownStars.RemoveAll (star => star == null);

		TutorialStar[] stars = shownStars.ToArray ();
		for (int i = 0; i < stars.Length; i++)
		{
			stars[i].UpdateVisibility ();
		}
	}

	private void UpdateVisibility ()
	{
		bool isStarsOn = PreferencesManager.Instance.GetTutorialStarsState ();
		gameObject.SetActive (isShown && isStarsOn);
	}
}
