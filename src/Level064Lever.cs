/*
 * A lever that Activate fades in and makes tappable. A tap disables it, snaps its rotation to -120
 * degrees, turns it back to zero over 1 s and starts ShowHint. After a 1 s pause, ShowHint plays
 * each values entry in turn with a bell, briefly lighting the segments named by that entry's
 * digits. The collider is re-enabled at the end, so the hint can be replayed.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Level064Lever : TapBehaviour
{
    /// <summary>
    /// Each character is a single digit that indexes segments. For example, "13" lights segments 1
    /// and 3 together. A non-digit character makes int.Parse throw.
    /// </summary>
    public string[] values;
    public SpriteRenderer[] segments;

    private const float pauseDuration = 1f;
    private const float betweenDuration = 0.3f;

    public void Activate()
    {
        GetComponent<SpriteRenderer>().DOFade(1f, betweenDuration);
        GetComponent<Collider2D>().enabled = true;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;

        AudioManager.Instance.PlaySound("Lever");

        transform.localRotation = Quaternion.Euler(0f, 0f, -120f);
        transform.DORotate(Vector2.zero, 1f);

        StartCoroutine(ShowHint());
    }

    private IEnumerator ShowHint()
    {
        yield return new WaitForSeconds(pauseDuration);
        for (int i = 0; i < values.Length; i++)
        {
            AudioManager.Instance.PlaySound("Bell");
            for (int j = 0; j < values[i].Length; j++)
            {
                int segmentIndex = int.Parse(values[i].Substring(j, 1));
                segments[segmentIndex].DOFade(1f, betweenDuration);
                // Both tweens start now: a 0.3 s fade-in, and a fade-out that waits 1 s before
                // running.
                segments[segmentIndex].DOFade(0f, betweenDuration).SetDelay(pauseDuration);
            }
            // Waiting 1.3 s per entry lets each entry's fade-out (1 s delay plus 0.3 s) finish
            // before the next entry lights up.
            yield return new WaitForSeconds(pauseDuration + betweenDuration);
        }
        GetComponent<Collider2D>().enabled = true;
    }
}
