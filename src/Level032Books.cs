/*
 * Makes a draggable stack of books. Starting a drag plays a sound and clears its hint. Finishing
 * the drag shows the gear hint and turns on the gear's collider so the gear can be tapped.
 */
using UnityEngine;
using DG.Tweening;

public class Level032Books : Drag
{
    public TutorialStar star;
    public TutorialStar gearStar;
    public Level032Clock clock;
    public Collider2D gear;

    public override void Start()
    {
        base.Start();

        star.Show();
        onBeginDrag += delegate
        {
            AudioManager.Instance.PlaySound("DragPaper");
            star.Complete();
        };
        onComplete += delegate
        {
            gearStar.Show();
            gear.enabled = true;
        };
    }
}
