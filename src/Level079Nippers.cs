using DG.Tweening;
using UnityEngine;

/// <summary>
/// Draggable nippers that pick up the gem and lift it. While dragging, the nippers grab the gem
/// once they come within 0.5 units of it and parent it to themselves so it follows. Lifting to y ≥
/// 2 then completes both stars, drops the gem, and hides and disables the nippers. Releasing at any
/// other point sends them back to their starting position.
/// </summary>
public class Level079Nippers : FreeDrag
{
    public TutorialStar star;
    public TutorialStar gemStar;
    public Sprite onDragSprite;
    public Sprite onResetSprite;
    public Level079Gem gem;

    private Vector3 startPos;
    private bool isHolded = false;

    private void Start()
    {
        // The starting position is recorded at Start and is where every release returns the
        // nippers.
        startPos = transform.position;

        onBeginDrag.AddAction(() =>
        {
            GetComponent<SpriteRenderer>().sprite = onDragSprite;
        });

        onEndDrag.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Drop");
            transform.DOMove(startPos, 0.3f);
            transform.DOMove(startPos, 0.3f).OnComplete(() =>
            {
                GetComponent<SpriteRenderer>().sprite = onResetSprite;
            });
        });

        onDrag.AddAction(() =>
        {
            // The distance is measured on x and y only, via the Vector2 conversion.
            if (!isHolded && Vector2.Distance(transform.position, gem.transform.position) < 0.5f)
            {
                isHolded = true;
                // Reparenting with a zero local position snaps the gem onto the nippers. From then
                // on it moves with each drag update.
                gem.transform.SetParent(transform);
                gem.transform.localPosition = Vector3.zero;
            }

            if (isHolded)
            {
                if (transform.position.y >= 2)
                {
                    star.Complete();
                    gemStar.Complete();
                    // The gem is still a child of the nippers here. Fall tweens its world
                    // position, so it leaves the nippers during the tween.
                    gem.Fall();
                    GetComponent<Collider2D>().enabled = false;
                    // Color.clear makes the nippers invisible without deactivating the GameObject,
                    // and disabling the component stops further drag handling.
                    GetComponent<SpriteRenderer>().color = Color.clear;
                    enabled = false;
                }
            }
        });
    }
}
