/*
 * Lets the player rub out a paint stain by dragging. Each drag event within 0.5 world units of the
 * stain lowers its alpha by the frame's delta time, and a cleaning sound plays at most once every
 * 0.5 s. Once alpha is at or below 0.1, the next drag event finishes the puzzle: it fades the
 * stain to 0.1, completes the star and disables the collider.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level063PaintStain : MonoBehaviour, IDragHandler
{
    public TutorialStar star;
    public SpriteRenderer paintStain;
    /// <summary>
    /// Stays true while a MakeSound coroutine is waiting, which stops sounds from overlapping.
    /// </summary>
    private bool isMakeSound;
    private bool isComplete;

    private void Start()
    {
        star.Show();
    }

    private IEnumerator MakeSound()
    {
        AudioManager.Instance.PlaySound("Cleaning");
        yield return new WaitForSeconds(0.5f);
        isMakeSound = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isComplete) return;
        // The completion branch runs on the first drag event after alpha reaches 0.1 or less,
        // wherever the pointer is.
        if (paintStain.color.a > 0.1f)
        {
            // Vector2.Distance drops z, so only the x and y of the converted pointer position
            // count.
            if (Vector2.Distance(paintStain.transform.position, Camera.main.ScreenToWorldPoint(eventData.position)) < 0.5f)
            {
                // RGB is reset to white on every step. With drag events arriving every frame,
                // alpha goes from 1 to 0.1 in about 0.9 s of rubbing.
                paintStain.color = new Color(1f, 1f, 1f, paintStain.color.a - Time.deltaTime);
                if (!isMakeSound)
                {
                    isMakeSound = true;
                    StartCoroutine(MakeSound());
                }
            }
        }
        else
        {
            isComplete = true;

            AudioManager.Instance.PlaySound("Magic");
            
            paintStain.DOFade(0.1f, 0.3f);
            star.Complete();
            GetComponent<Collider2D>().enabled = false;
        }
    }
}
