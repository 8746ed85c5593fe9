using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's coin balance from the preferences in its Text.
/// </summary>
[RequireComponent(typeof(Text))]
public class UIBalance : MonoBehaviour
{
	public void UpdateBalance()
	{
		GetComponent<Text>().text = GetBalance().ToString();
	}

	public int GetBalance()
	{
		return PreferencesManager.Instance.GetBalance();
	}

	/// <summary>
	/// Takes the coins from the stored balance and shows the new one.
	/// </summary>
	public void MinusBalance(int value)
	{
		PreferencesManager.Instance.SetBalance(GetBalance() - value);
		UpdateBalance();
	}
}
