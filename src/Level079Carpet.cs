/*
 * Sliding the carpet right reveals the gem. The carpet fades out and loses its collider, while the
 * gem's sprite fades in and its collider is enabled. The tutorial star then moves from the carpet
 * to the gem.
 */
using DG.Tweening;
using UnityEngine;

public class Level079Carpet : Slide
{
    public TutorialStar carpetStar;
    public TutorialStar gemStar;
    public Collider2D gem;

    private void Start()
    {
        carpetStar.Show();

        onRightSlide.AddAction(() =>
        {
            GetComponent<Collider2D>().enabled = false;
            GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
            gem.GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
            gem.enabled = true;
            carpetStar.Complete();
            gemStar.Show();
            AudioManager.Instance.PlaySound("Magic");
        });
    }
}
