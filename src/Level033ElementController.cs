/*
 * Start runs Shuffle. After 1.5 seconds it fades out the gap's sprite and waits 0.5 seconds. It
 * then turns off all colliders and replays the shuffling digits as taps on elements. After the
 * shuffle, moves take 0.2 seconds and the colliders turn back on. Each tile calls Check after
 * every move; once all tiles are home, the gap fades back in and the level completes.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class Level033ElementController : MonoBehaviour {

    public LocationController controller;

    public Level033Element[] elements;

    /// <summary>
    /// Set and cleared by the tiles around each move.
    /// </summary>
    public bool isMoving;
    /// <summary>
    /// While true, the tiles skip their move sound.
    /// </summary>
    public bool isShuffling;
    /// <summary>
    /// Each digit indexes elements on its own, so only the first ten elements can be named.
    /// </summary>
    public string shuffling;

    /// <summary>
    /// 0.1 seconds per move during the shuffle, then 0.2 once the player takes over.
    /// </summary>
    public float speed = 0.1f;

    public bool IsComplete { get; private set; }

    private void Start()
    {
        isMoving = false;
        StartCoroutine(Shuffle());
    }

    public void Check()
    {
        for(int i = 0; i < elements.Length; i++)
        {
            // Returns at the first tile that is not in its home cell.
            if (!elements[i].IsCorrect)
                return;
        }

        IsComplete = true;

        AudioManager.Instance.PlaySound("Magic");
        // elements[0].last is the shared gap element, so every tile must point at the same gap.
        elements[0].last.GetComponent<SpriteRenderer>().DOFade(1, 0.5f).OnComplete(() =>
        {
            for(int i = 0; i < elements.Length; i++)
            {
                elements[i].Deactivate();
            }
            controller.CompleteLevel();
        });
    }

    public IEnumerator Shuffle()
    {
        isShuffling = true;
        yield return new WaitForSeconds(1.5f);
        elements[0].last.GetComponent<SpriteRenderer>().DOFade(0, 0.4f);
        yield return new WaitForSeconds(0.5f);

        for(int i = 0;i < elements.Length; i++)
        {
            // OnTap is called directly below, so these scripted moves still run with the colliders
            // off, while the player's taps cannot get in between them.
            elements[i].GetComponent<Collider2D>().enabled = false;
        }

        for(int i = 0; i < shuffling.Length; i++)
        {
            int n = int.Parse(shuffling.Substring(i, 1));
            // A named tile that is not next to the gap returns early, so that step moves nothing
            // while the wait still passes.
            elements[n].OnTap(Vector3.zero);
            // 0.1 * 1.1 = 0.11 seconds, just longer than the 0.1 second move tween.
            yield return new WaitForSeconds(speed * 1.1f);
        }
        speed = 0.2f;

        for (int i = 0; i < elements.Length; i++)
        {
            elements[i].GetComponent<Collider2D>().enabled = true;
        }
        isShuffling = false;

        yield break;
    }
}
