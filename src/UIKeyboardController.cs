using UnityEngine;

/// <summary>
/// The on-screen keyboard that a level's Keyboard opens; its keys send their symbols to that
/// Keyboard.
/// </summary>
public class UIKeyboardController : MonoBehaviour
{
	public static UIKeyboardController Instance { get; private set; }

	public GameObject keyboardPanel;

	private Keyboard keyboard;

	private void Awake()
	{
		Instance = this;
	}

	public void ShowKeyboard(Keyboard keyboard)
	{
		this.keyboard = keyboard;
		keyboardPanel.SetActive(true);
	}

	public void HideKeyboard()
	{
		keyboard = null;
		keyboardPanel.SetActive(false);
	}

	public void PressKey(string symbol)
	{
		if (keyboard != null)
		{
			AudioManager.Instance.PlaySound("Tap");
			keyboard.AddSymbol(symbol);
		}
	}
}
