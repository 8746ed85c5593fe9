using UnityEngine;

/// <summary>
/// Plays the game's sounds by name. Each sound is an AudioSource on an object named after it.
/// While muted nothing plays.
/// </summary>
public class AudioManager : MonoBehaviour
{
	public static AudioManager Instance { get; private set; }

	public AudioSource[] sounds;
	public AudioSource environmentSound;
	public AudioSource menuSound;

	private void Awake()
	{
		Instance = this;
	}

	public void PlaySound(string name)
	{
		if (!SoundsEnbled())
		{
			return;
		}

		for (int i = 0; i < sounds.Length; i++)
		{
			if (sounds[i].gameObject.name == name)
			{
				sounds[i].Play();
				return;
			}
		}
	}

	public bool SoundsEnbled()
	{
		return !PreferencesManager.Instance.GetMuteState();
	}

	/// <summary>
	/// The mute setting is kept in the preferences.
	/// </summary>
	public void ToggleMute()
	{
		PreferencesManager.Instance.SetMuteState(SoundsEnbled());
	}

	public void StopEnvironmentSound()
	{
		environmentSound.Stop();
	}

	public void StopMenuSound()
	{
		menuSound.Stop();
	}
}
