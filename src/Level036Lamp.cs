/*
 * A lamp that, once lit, is dragged to reveal hidden numbers. Tapping the lamp rag shows its star,
 * and Activate, called when the match box is used, lights it and enables its collider. While
 * dragging, each number's alpha follows its distance to the lamp. On release the lamp returns to
 * its start, goes back to the lit sprite and hides every number again.
 */
using DG.Tweening;
using UnityEngine;

public class Level036Lamp : FreeDrag
{
    public TutorialStar star;
    public Sprite lampFire;
    public Sprite lampHand;
    public Level036TapRag lampRag;
    public SpriteRenderer[] numbers;

    private SpriteRenderer spriteRenderer;
    private Vector3 startPos;

    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();

        startPos = transform.position;
        
        lampRag.onTap.AddAction(star.Show);
        
        onBeginDrag.AddAction(() =>
        {
            star.Complete();

            // The hand sprite is shown only while dragging and is replaced by the lit sprite on
            // release.
            spriteRenderer.sprite = lampHand;
        });
        
        onEndDrag.AddAction(() =>
        {
            transform.DOMove(startPos, 0.3f);
            spriteRenderer.sprite = lampFire;
            
            for (int i = 0; i < numbers.Length; i++)
            {
                // Numbers are visible only while the lamp is held near them.
                numbers[i].color = new Color(1, 1, 1, 0);
            }
        });
        
        onDrag.AddAction(() =>
        {
            for (int i = 0; i < numbers.Length; i++)
            {
                float distance = Vector2.Distance(transform.position, numbers[i].transform.position);
                // Alpha is 2 - distance, so numbers start appearing within 2 units and are fully
                // opaque at 1 unit or closer.
                if (distance < 2)
                {
                    numbers[i].color = new Color(1, 1, 1, 2 - distance);
                }
                else
                {
                    numbers[i].color = new Color(1, 1, 1, 0);
                }
            }
        });
    }

    public void Activate()
    {
        spriteRenderer.sprite = lampFire;
        AudioManager.Instance.PlaySound("Fire");
        GetComponent<Collider2D>().enabled = true;
    }
}
