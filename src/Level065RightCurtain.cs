/*
 * Tapping shakes the right curtain, then slides and shrinks it onto the fallen sprite while it
 * fades out and the fallen curtain fades in. After that, the mouse moves off, the key collider is
 * enabled, the dropped key becomes visible, and the key and door stars are shown.
 */
using UnityEngine;
using DG.Tweening;

public class Level065RightCurtain : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar keyStar;
    public TutorialStar doorStar;
    public Collider2D key;
    public SpriteRenderer curtain;
    public SpriteRenderer fallen;
    public SpriteRenderer droppedkey;
    public Transform mouse;

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Drop");

        curtain.transform.DOShakeScale(0.2f, new Vector3(0.2f, 0.2f, 0f)).OnComplete(() =>
        {
            curtain.transform.DOMove(fallen.transform.position, 0.3f);
            curtain.transform.DOScale(0.5f, 0.3f);
            curtain.DOFade(0f, 0.5f);

            AudioManager.Instance.PlaySound("Drop");

            fallen.transform.DOShakeScale(0.2f, new Vector3(0.2f, 0.2f, 0f));
            fallen.DOFade(1f, 0.5f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Mouse");

                // The mouse's sprite fade waits the same 0.6 s, so the fade starts just as this
                // move ends.
                mouse.DOMove(new Vector3(-2.5f, -4f, -0.1f), 0.6f);

                key.enabled = true;
                // Color.white makes the dropped key fully opaque at once, with no fade.
                droppedkey.color = Color.white;
                mouse.GetComponent<SpriteRenderer>().DOFade(1f, 0.2f).SetDelay(0.6f);

                keyStar.Show();
                doorStar.Show();
            });
        });
    }
}
