/*
 * A drag object that, once the drag completes, marks its own star done, shows the jar's star and
 * turns on the jar's collider.
 */
using UnityEngine;
using DG.Tweening;

public class Level069Chair : Drag
{
    public Collider2D jar;
    public TutorialStar star;
    public TutorialStar jarStar;

    public override void Start()
    {
        star.Show();
        base.Start();
        onComplete.AddAction(delegate
        {
            star.Complete();
            jarStar.Show();
            jar.enabled = true;
        });
    }
}
