/*
 * Tapping shakes the column and its figure, then topples the column toward the side given by the
 * sign of its x position. At the same time, the figure turns the other way and moves 1 unit toward
 * x = 0. On landing, the figure is shown upright with the broken sprite. If set, the coin is
 * shown, and the key part flies to the key and calls AddPart.
 */
using UnityEngine;
using DG.Tweening;

public class Level066Column : TapBehaviour
{
    public TutorialStar star;
    public Transform figure;
    public Transform keyPart;
    public Coin coin;
    public Sprite broken;
    public Level066Key key;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Drop");

        transform.DOShakeRotation(0.5f, new Vector3(0f, 0f, 10f));

        figure.DOShakeRotation(0.5f, new Vector3(0f, 0f, 10f)).OnComplete(() =>
        {
            // Trace at x = -2: the column turns to 90 degrees, the figure adds -90 and moves to x
            // = -1. At x = 2, these are -90, +90 and x = 1. At exactly x = 0, the column turns to
            // -90, the figure adds -90 and moves to x = +1.
            transform.DORotate(new Vector3(0f, 0f, (transform.position.x < 0) ? 90f : -90f), 0.4f);
            figure.DORotate(new Vector3(0f, 0f, (transform.position.x > 0) ? 90f : -90f), 0.4f, RotateMode.LocalAxisAdd);

            figure.DOMove(transform.position + new Vector3((transform.position.x > 0) ? -1f : 1f, 0f, 0f), 0.4f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Drop");

                // The rotation is reset before the sprite swap, so the broken figure sits upright.
                figure.rotation = Quaternion.identity;
                figure.GetComponent<SpriteRenderer>().sprite = broken;
                figure.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0f));

                // Both coin and keyPart are optional, and a null value skips its step.
                if (coin != null)
                {
                    coin.transform.localPosition = Vector3.zero;
                    coin.ShowCoin();
                }

                if (keyPart != null)
                {
                    AudioManager.Instance.PlaySound("Magic");
                    // AddPart runs once the 0.5 s flight ends. The key part fades out over that
                    // same 0.5 s.
                    keyPart.DOMove(key.transform.position, 0.5f).OnComplete(key.AddPart);
                    keyPart.GetComponent<SpriteRenderer>().DOFade(0f, 0.5f);
                }
            });
        });
    }
}
