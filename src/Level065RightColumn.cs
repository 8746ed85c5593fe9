/*
 * Tapping knocks the right column over. After a 0.2 s shake, the full column fades out in place,
 * while the fallen column fades in and shakes. When that ends, the right curtain star appears and
 * the mouse walks right and faces back. Then the right curtain's collider is enabled.
 */
using UnityEngine;
using DG.Tweening;

public class Level065RightColumn : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar rightCurtainStar;
    public Collider2D rightCurtain;
    public Transform full;
    public Transform fallen;
    public Transform mouse;

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Drop");

        full.DOShakeRotation(0.2f, new Vector3(0f, 0f, 5f));
        full.DOShakeScale(0.2f, new Vector3(0.2f, 0.2f, 0f));
        // Unlike the left column, the full column is not rotated or moved; it only fades out.
        full.DOShakePosition(0.2f, new Vector3(0.2f, 0.2f, 0f)).OnComplete(() => 
        {
            full.GetComponent<SpriteRenderer>().DOFade(0f, 0.3f);

            AudioManager.Instance.PlaySound("Drop");

            fallen.GetComponent<SpriteRenderer>().DOFade(1f, 0.3f);
            fallen.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0f));
            fallen.DOShakePosition(0.3f, new Vector3(0.2f, 0.2f, 0f)).OnComplete(() =>
            {
                rightCurtainStar.Show();
                AudioManager.Instance.PlaySound("Mouse");
                mouse.DOMove(new Vector3(2.04f, -1.25f, -0.01f), 0.5f).OnComplete(() =>
                {
                    AudioManager.Instance.PlaySound("Mouse");
                    // Setting flipX to false undoes the flip applied when the mouse reached the
                    // left curtain.
                    mouse.GetComponent<SpriteRenderer>().flipX = false;

                    // The right curtain becomes tappable about 0.2 + 0.3 + 0.5 = 1.0 s after the
                    // tap.
                    rightCurtain.enabled = true;
                });
            });
        });
    }
}
