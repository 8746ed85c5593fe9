/*
 * A rock that turns to -68° about z on a right or upward slide, disabling its collider so it turns
 * once.
 */
using DG.Tweening;
using UnityEngine;

public class Level036Rock : Slide
{
    public TutorialStar star;

    void Start()
    {
        star.Show();
        onRightSlide.AddAction(Rotate);
        onTopSlide.AddAction(Rotate);
    }

    void Rotate()
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();
        AudioManager.Instance.PlaySound("OpeningShutters");
        transform.DORotate(new Vector3(0, 0, -68), 0.3f);
    }
}
