/*
 * Items in a chain, tapped one after another. Each tap disables the item and fades it out, then
 * enables the next item's collider, or the lockpick's collider when this is the last.
 */
using DG.Tweening;
using UnityEngine;

public class Level038Item : TapBehaviour
{
    public Level038Item next;
    public Collider2D lockPick;

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
        {
            if (next != null)
            {
                next.GetComponent<Collider2D>().enabled = true;
            }
            else
            {
                lockPick.enabled = true;
            }
        });
    }
}
