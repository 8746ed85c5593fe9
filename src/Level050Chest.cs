/*
 * A draggable chest. Dragging it to completion finishes its hint, enables the sword, and shows the
 * sword and bottle hints. A click swaps in the opened sprite independently, whether or not the
 * drag has completed.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level050Chest : Drag, IPointerClickHandler
{
    public TutorialStar star;
    public TutorialStar swordStar;
    public TutorialStar bottleStar;

    public Sprite opened;
    public Collider2D sword;

    public override void Start()
    {
        star.Show();

        base.Start();

        onComplete.AddAction(() =>
        {
            star.Complete();
            sword.enabled = true;

            swordStar.Show();
            bottleStar.Show();
        });
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        GetComponent<SpriteRenderer>().sprite = opened;
    }
}
