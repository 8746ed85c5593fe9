/*
 * The rock cover needs three taps before it moves aside and frees a gem.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level049RockCover : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar gemStar;

    private byte count;
    private const byte required = 3;

    public Collider2D gem;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Drop");

        // Example: the first and second taps only play the sound. The third makes count 3,
        // disables the collider so later taps do not arrive, and frees the gem.
        if (++count >= required)
        {
            GetComponent<Collider2D>().enabled = false;
            star.Complete();

            gemStar.Show();
            gem.enabled = true;

            transform.DOMoveX(-2.12f, 0.3f);
        }
    }
}
