using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A code lock: a tap opens the on-screen keyboard, whose keys come to AddSymbol. The right
/// password hides the keyboard and calls OnCorrectPassword; a wrong symbol plays "Error" and
/// clears what was typed.
/// </summary>
public class Keyboard : MonoBehaviour, IPointerClickHandler
{
	public LocationController controller;
	public TutorialStar starKeyboard;
	public string password;

	private string input = "";

	void Awake ()
	{
		if (starKeyboard != null)
		{
			starKeyboard.Show ();
		}
	}

	public void OnPointerClick (PointerEventData eventData)
	{
		input = "";
		UIKeyboardController.Instance.ShowKeyboard (this);
	}

	public void AddSymbol (string symbol)
	{
		input += symbol;

		if (input == password)
		{
			input = "";
			UIKeyboardController.Instance.HideKeyboard ();
			OnCorrectPassword ();
		}
		else if (!password.StartsWith (input, System.StringComparison.Ordinal))
		{
			AudioManager.Instance.PlaySound ("Error");
			input = "";
		}
	}

	/// <summary>
	/// Completes the star and the level; levels with their own reward override it.
	/// </summary>
	public virtual void OnCorrectPassword ()
	{
		if (starKeyboard != null)
		{
			starKeyboard.Complete ();
		}

		controller.CompleteLevel ();
	}
}
