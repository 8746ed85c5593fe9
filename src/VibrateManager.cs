using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Delayed vibration helper. Each overload checks the saved setting at call time, then waits
/// waitTime seconds and triggers a default, a timed (milliseconds) or a patterned vibration. The
/// first instance enabled becomes the shared Instance.
/// </summary>
public class VibrateManager : MonoBehaviour
{
	public static VibrateManager Instance { get; private set; }
	
	private void OnEnable()
	{
		if (Instance == null)
		{
			Instance = this;
		}
	}

	public bool VibrateEnbled()
	{
		// Only NORMAL enables vibration; every other state disables it.
		if (PreferencesManager.Instance.GetVibrateState().Equals(PreferencesManager.VibrateState.NORMAL))
		{
			return true;
		} else
		{
			return false;
		}
	}

	public void Vibrate(float waitTime)
	{
		// The setting is read before the delay, so turning vibration off during the wait does not
		// cancel a scheduled vibration.
		if (VibrateEnbled()) StartCoroutine(IEVibrate(waitTime));
	}

	public void Vibrate(float waitTime, long milliseconds)
	{
		if (VibrateEnbled()) StartCoroutine(IEVibrate(milliseconds, waitTime));
	}

	/// <summary>
	/// pattern and repeat go to Vibration.Vibrate unchanged.
	/// </summary>
	public void Vibrate(float waitTime, long[] pattern, int repeat)
	{
		if (VibrateEnbled()) StartCoroutine(IEVibrate(pattern, repeat, waitTime));
	}

	private IEnumerator IEVibrate(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Vibration.Vibrate();
        yield return null;
    }

	private IEnumerator IEVibrate(long milliseconds, float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Vibration.Vibrate(milliseconds);
        yield return null;
    }

	private IEnumerator IEVibrate(long[] pattern, int repeat, float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Vibration.Vibrate(pattern, repeat);
        yield return null;
    }
}
