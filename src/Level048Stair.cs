/*
 * Drives a chain of stairs that must be tapped in order against a timer. A tap makes a stair
 * opaque, unlocks the next stair, starts a half-second timer and stops the previous stair's timer.
 * Tapping the last stair fades in the door and completes the level. If a timer runs out, that
 * stair fades back, locks the next stair and starts the previous stair's timer, so the chain
 * unwinds one stair at a time toward the first.
 */
using DG.Tweening;
using UnityEngine.UI;
using System.Collections;
using UnityEngine;

public class Level048Stair : TapBehaviour
{
    public TutorialStar star;
    public Level048Stair next;
    public Level048Stair prev;
    public SpriteRenderer door;
    public LocationController controller;

    private const float time = 0.5f;
    private const float fadeTime = 0.4f;
    private const float shakeStrength = 0.3f;
    private Coroutine timerCoroutine;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 pos)
    {
        AudioManager.Instance.PlaySound("Drop");
        GetComponent<Collider2D>().enabled = false;
        GetComponent<SpriteRenderer>().DOFade(1, fadeTime);
        transform.DOShakePosition(0.3f, new Vector3(shakeStrength, shakeStrength), 10, 90);

        if (next != null)
        {
            next.GetComponent<Collider2D>().enabled = true;
            StartTimer();
        }
        else
        {
            door.DOFade(1, fadeTime).OnComplete(controller.CompleteLevel);
        }

        if (prev != null)
        {
            prev.StopTimer();
        }
    }

    private void StartTimer()
    {
        timerCoroutine = StartCoroutine(TimerCoroutine());
    }

    private void StopTimer()
    {
        if (timerCoroutine != null)
        {
            StopCoroutine(timerCoroutine);
        }
    }

    private IEnumerator TimerCoroutine()
    {
        yield return new WaitForSeconds(time);

        AudioManager.Instance.PlaySound("Error");

        transform.DOShakePosition(fadeTime, new Vector3(shakeStrength, shakeStrength), 10, 90);
        GetComponent<SpriteRenderer>().DOFade(0.5882353f, fadeTime);

        if (prev == null)
        {
            GetComponent<Collider2D>().enabled = true;
        }
        else
        {
            prev.StartTimer();
        }

        if (next != null)
        {
            next.GetComponent<Collider2D>().enabled = false;
        }

        // Re-enabling its own collider lets the player tap this stair again, and that tap calls
        // StopTimer on the previous stair, which halts the unwinding.
        GetComponent<Collider2D>().enabled = true;

        timerCoroutine = null;

        yield return null;
    }
}
