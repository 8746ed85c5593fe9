/*
 * Tapping shakes the left curtain, then moves it onto the fallen sprite's position. There it turns
 * to -90 degrees, halves its scale and fades out, while the fallen curtain fades in. After that,
 * the right column star is shown, the mouse walks over, and the right column's collider is enabled
 * once the mouse arrives.
 */
using UnityEngine;
using DG.Tweening;

public class Level065LeftCurtain : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar rightColumnStar;
    public Collider2D rightColumn;
    public Transform mouse;
    public SpriteRenderer curtain;
    public SpriteRenderer fallen;

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Drop");

        curtain.transform.DOShakeScale(0.2f, new Vector3(0.2f, 0.2f, 0f)).OnComplete(() =>
        {
            curtain.transform.DOMove(fallen.transform.position, 0.3f);
            curtain.transform.DORotate(new Vector3(0f, 0f, -90f), 0.3f);
            curtain.transform.DOScale(0.5f, 0.3f);
            curtain.DOFade(0f, 0.5f);

            AudioManager.Instance.PlaySound("Drop");

            fallen.transform.DOShakeScale(0.2f, new Vector3(0.2f, 0.2f, 0f));
            // The next stage waits on the fallen curtain's 0.5 s fade, not the 0.3 s move. The
            // right column is ready about 0.2 + 0.5 + 0.5 = 1.2 s after the tap.
            fallen.DOFade(1f, 0.5f).OnComplete(() =>
            {
                rightColumnStar.Show();
                AudioManager.Instance.PlaySound("Mouse");
                mouse.DOMove(new Vector3(0.94f, -1.5f, -0.015f), 0.5f).OnComplete(() =>
                {
                    AudioManager.Instance.PlaySound("Mouse");

                    rightColumn.enabled = true;
                });
            });
        });
    }
}
