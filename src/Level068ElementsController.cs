/*
 * Runs the sliding puzzle. After 1.5 s, Shuffle fades out the empty slot and replays the shuffling
 * string as taps while colliders are off, then gives control to the player. Tiles call Check after
 * every finished move. When all tiles are in their home cells, the empty slot's sprite fades back
 * in, the tiles are deactivated and the level completes. isMoving is shared by all tiles so only
 * one move runs at a time.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Level068ElementsController : MonoBehaviour
{
    public LocationController controller;
    public Level068Element[] elements;
    public bool isMoving;
    public bool isShuffling;
    public string shuffling;
    public float speed = 0.1f;
    
    public bool IsComplete { get; private set; }

    private void Start()
    {
        isMoving = false;
        StartCoroutine(Shuffle());
    }
    
    public void Check()
    {
        for (int i = 0; i < elements.Length; i++)
            if (!elements[i].IsCorrect)
                return;

        IsComplete = true;
        AudioManager.Instance.PlaySound("Magic");
        elements[0].last.GetComponent<SpriteRenderer>().DOFade(1, 0.5f).OnComplete(delegate
        {
            for (int i = 0; i < elements.Length; i++)
                elements[i].Deactivate();
            controller.CompleteLevel();
        });
    }

    public IEnumerator Shuffle()
    {
        isShuffling = true;
        yield return new WaitForSeconds(1.5f);
        elements[0].last.GetComponent<SpriteRenderer>().DOFade(0, 0.4f);
        yield return new WaitForSeconds(0.5f);
        for (int i = 0; i < elements.Length; i++)
            elements[i].GetComponent<Collider2D>().enabled = false;
        for (int i = 0; i < shuffling.Length; i++)
        {
            // Each character is one digit indexing elements, such as "5" for elements[5]. A tap on
            // a tile that is not next to the empty slot does nothing in OnTap.
            int id = int.Parse(shuffling.Substring(i, 1));
            elements[id].OnTap(Vector2.zero);
            // Waits 10% longer than a move tween (speed), so each scripted move has finished and
            // cleared isMoving before the next one.
            yield return new WaitForSeconds(speed * 1.1f);
        }

        // The player's moves are slower than the scripted shuffle moves.
        speed = 0.2f;
        for (int i = 0; i < elements.Length; i++)
            elements[i].GetComponent<Collider2D>().enabled = true;
        isShuffling = false;
    }
}
