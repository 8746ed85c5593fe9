/*
 * Makes a glass that, while its controller is accepting input, runs its tap actions, rings and
 * shakes, and sends its value to the controller. The controller also calls MakeSound to play the
 * melody.
 */
using UnityEngine;
using DG.Tweening;

public class Level030Glass : TapBehaviour {

    /// <summary>
    /// The controller appends this value to the player's input and rings glasses[digit] for each
    /// digit of a melody, so a glass at index d should hold "d" for input and playback to agree.
    /// </summary>
    public string value;
    public Level030GlassController glassController;

    public TutorialStar star;

    public EngineEvent onTap = new EngineEvent();

    AudioSource sound;

    void Start () {
        star.Show();
        sound = GetComponent<AudioSource>();
	}

    public override void OnTap(Vector2 tapPosition)
    {

        if (glassController.IsActive)
        {
            if (onTap != null)
                onTap.Execute();
            MakeSound();
            glassController.PutValue(value);
        }
    }

    public void MakeSound()
    {
        // Completing the running tweens first means a repeated shake starts from the finished
        // scale rather than stacking on a half-done one.
        transform.DOKill(true);
        sound.Play();
        transform.DOShakeScale(0.5f, new Vector3(0.1f, 0.1f));
    }
}
