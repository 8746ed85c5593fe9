/*
 * Makes one cell of the board. Show turns it black with one second on its timer. Each tap while it
 * is black adds 0.5 seconds and counts the tap. When the timer runs out, the cell hides and asks
 * the controller to light another cell. On the fifth counted tap the timer stops and the
 * controller finishes the puzzle.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level031Cell : TapBehaviour {

    public TutorialStar star;
    public Level031CellController controller;
    public SpriteRenderer black;
    public SpriteRenderer glow;

    private bool isBlack;
    /// <summary>
    /// Never reset, so taps add up over every time this cell is lit.
    /// </summary>
    private byte count;

    /// <summary>
    /// Seconds left before the cell hides.
    /// </summary>
    private float time;

    private Coroutine timerCoroutine;

    void Start () {
        star.Show();

    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (!isBlack)
            return;

        AudioManager.Instance.PlaySound("Tap");
        ++count;

        time += 0.5f;

        glow.DOFade(1, 0.2f);

        if(count >= 5)
        {
            // Stopping the timer first keeps Hide, and with it another controller Show, from
            // running after the finish.
            StopCoroutine(timerCoroutine);
            controller.Finish();
        }

    }

    public void Show()
    {
        time = 1f;
        isBlack = true;
        black.DOFade(1, 0.2f);
        // Stored so OnTap can stop this timer.
        timerCoroutine = StartCoroutine(Timer());
    }

    private IEnumerator Timer()
    {
        while (time > 0)
        {
            // The timer ticks down by 0.1 every 0.1 seconds, so one second with no taps is about
            // ten ticks.
            time -= 0.1f;

            yield return new WaitForSeconds(0.1f);
        }
        Hide();

        yield return null;
    }

    private void Hide()
    {
        isBlack = false;
        black.DOFade(0, 0.2f);
        glow.DOFade(0, 0.2f);

        controller.Show();
    }
}
