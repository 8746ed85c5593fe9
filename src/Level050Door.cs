/*
 * The door appears when the bottle is used on it, and its collider is enabled only after the
 * half-second fade, so it cannot be tapped while invisible. A tap completes the hint, disables the
 * door so the tap counts once, and shows the gem frame.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level050Door : TapBehaviour
{
    public TutorialStar doorStar;
    public Entity bottle;
    public Level050Frame frame;

    private void Start()
    {
        bottle.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Combine");
            
            GetComponent<SpriteRenderer>().DOFade(1, 0.5f).OnComplete(() =>
            {
                GetComponent<Collider2D>().enabled = true;
            });
        });
    }

    public override void OnTap(Vector2 tapPosition)
    {
        doorStar.Complete();
        AudioManager.Instance.PlaySound("Drop");

        GetComponent<Collider2D>().enabled = false;

        frame.Show();
    }
}
