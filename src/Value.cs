/*
 * Checks typed input against validValue one piece at a time. A wrong prefix resets the input, and
 * an exact match fires onComplete and disables the component.
 */
using UnityEngine;

public class Value : MonoBehaviour
{
	public string validValue;

	public EngineEvent onComplete;
	public EngineEvent notCorrectValue;
	public EngineEvent onPutValidValue;

	private string currentValue;

    protected bool isMute;

	/// <summary>
	/// Recreated on every enable, which drops any listeners added before.
	/// </summary>
	private void OnEnable()
	{
		onComplete = new EngineEvent();
		notCorrectValue = new EngineEvent();
		onPutValidValue = new EngineEvent();
	}

	public void PutValue(string value)
	{
		// currentValue starts null; concatenating null yields just the value.
		currentValue += value;

        if (currentValue.Length > validValue.Length)
        {
            NotCorrect();
        }
        else if (!validValue.Substring(0, currentValue.Length).Equals(currentValue))
        {
            NotCorrect();
        }
        else
        {
            if (onPutValidValue != null)
            {
                onPutValidValue.Execute();
            }

            if (validValue.Equals(currentValue))
			{
				onComplete.Execute();
				// Disabled after the first full match.
				enabled = false;
			}
		}
	}

	private void NotCorrect()
	{
		if(!isMute)
        {
            AudioManager.Instance.PlaySound("Error");
        }
        
		// The whole input is cleared, not only the wrong piece.
		currentValue = string.Empty;
		notCorrectValue.Execute();
	}

	public void ClearCurrentValue()
	{
		currentValue = string.Empty;
	}
}
