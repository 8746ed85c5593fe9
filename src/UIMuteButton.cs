/*
 * Shows the on or off sprite depending on whether the audio manager reports sounds enabled. It
 * refreshes at start and after each click.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMuteButton : MonoBehaviour
{
    public Sprite onBtnSprite;
    public Sprite offBtnSprite;
    public Image muteIcon;

    void Start()
    {
        UpdateMuteIconState();
    }
    
    public void UpdateMuteIconState()
    {
        if (AudioManager.Instance.SoundsEnbled())
        {
            this.muteIcon.sprite = onBtnSprite;
        }
        else
        {
            this.muteIcon.sprite = offBtnSprite;
        }
    }

    public void ToggleState()
    {
        AudioManager.Instance.ToggleMute();
    }

    public void OnMuteClick()
    {
        // Toggling first means the click sound and the icon refresh both follow the new mute
        // state.
        ToggleState();
        AudioManager.Instance.PlaySound("MenuClick");
        UpdateMuteIconState();
    }
}
