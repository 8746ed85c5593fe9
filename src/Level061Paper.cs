/*
 * Reacts to a swipe in any of the four directions by completing the star, switching off its own
 * collider, and animating the paper into a fallen pose while cross-fading to a separate fallen
 * sprite.
 */
using UnityEngine;
using DG.Tweening;

public class Level061Paper : Slide
{
    public TutorialStar star;
    public SpriteRenderer fallen;

    private void Start()
    {
        star.Show();
        onDownSlide.AddAction(Fall);
        onLeftSlide.AddAction(Fall);
        onRightSlide.AddAction(Fall);
        onTopSlide.AddAction(Fall);
    }

    private void Fall()
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Combine");

        transform.DORotate(new Vector3(0f, 0f, -72f), 0.5f);
        transform.DOMove(new Vector3(0.59f, -2.8f, -0.01f), 0.5f);
        // The fade-out and the fallen fade-in both wait 0.25 s and last 0.25 s, so the sprite swap
        // happens during the second half of the 0.5 s rotate and move.
        GetComponent<SpriteRenderer>().DOFade(0f, 0.25f).SetDelay(0.25f);
        fallen.DOFade(1f, 0.25f).SetDelay(0.25f);
    }
}
