using SmartLocalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A text that shows the current language's text for its key.
/// </summary>
[RequireComponent(typeof(Text))]
public class UILabel : MonoBehaviour
{
	public string labelKey;

	public void UpdateLabel()
	{
		GetComponent<Text>().text = LanguageManager.Instance.GetTextValue(labelKey);
	}
}
