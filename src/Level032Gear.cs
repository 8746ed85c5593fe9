/*
 * On its one tap the gear turns off its collider, clears its hint and shakes. It then fades out
 * and adds one gear to the clock.
 */
using UnityEngine;
using DG.Tweening;

public class Level032Gear : TapBehaviour
{
    public TutorialStar star;

    public Level032Clock clock;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        transform.DOShakeScale(0.3f, new Vector3(0.3f, 0.3f), 10, 90, true).OnComplete(() =>
        {
            GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
            clock.AddGear();
        });

    }
}
