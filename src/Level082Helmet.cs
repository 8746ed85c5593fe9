/*
 * A single tap disables the collider, tilts the helmet to 45 degrees, completes its tutorial star
 * and activates the linked gear.
 */
using DG.Tweening;
using UnityEngine;

public class Level082Helmet : TapBehaviour
{
    public TutorialStar star;

    public Level082Gear gear;
    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("WoodCreak");

        transform.DORotate(new Vector3(0, 0, 45), 0.4f);
        star.Complete();

        gear.Activate();
    }
}
