/*
 * Tapping knocks the left column over. After a 0.2 s shake, the full column rotates, slides to x =
 * -1 and fades out, while the fallen column fades in and shakes. When that ends, the curtain star
 * appears and the mouse walks over and turns around. Then the left curtain's collider is enabled
 * for the next tap.
 */
using UnityEngine;
using DG.Tweening;

public class Level065LeftColumn : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar leftCurtainStar;
    public Collider2D leftCurtain;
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
        // Only the position shake's completion continues the chain. The rotation and scale shakes
        // use the same 0.2 s, so all three end together.
        full.DOShakePosition(0.2f, new Vector3(0.2f, 0.2f, 0f)).OnComplete(() =>
        {
            full.DORotate(new Vector3(0f, 0f, 100f), 0.3f);
            full.DOMoveX(-1f, 0.3f);
            full.GetComponent<SpriteRenderer>().DOFade(0f, 0.3f);

            AudioManager.Instance.PlaySound("Drop");

            fallen.GetComponent<SpriteRenderer>().DOFade(1f, 0.3f);
            fallen.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0f));
            fallen.DOShakePosition(0.3f, new Vector3(0.2f, 0.2f, 0f)).OnComplete(() =>
            {
                leftCurtainStar.Show();
                AudioManager.Instance.PlaySound("Mouse");
                // The left curtain becomes tappable only after the mouse arrives, about 0.2 + 0.3
                // + 0.5 = 1.0 s after the tap.
                mouse.DOMove(new Vector3(-1.81f, -1.26f, -0.01f), 0.5f).OnComplete(() =>
                {
                    AudioManager.Instance.PlaySound("Mouse");
                    mouse.GetComponent<SpriteRenderer>().flipX = true;

                    leftCurtain.enabled = true;
                });
            });
        });
    }
}
