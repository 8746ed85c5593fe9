/*
 * A tap completes the shield's hint and disables it, then the shield shakes and fades out. Only
 * after the fade is the handle enabled and the chain and handle hints shown. The coin is optional
 * and is shown only when one is assigned.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level051Shield : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar handleStar;
    public TutorialStar chainStar;
    public Collider2D handle;
    public Coin coin;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        star.Complete();

        GetComponent<Collider2D>().enabled = false;

        transform.DOShakePosition(0.3f, new Vector3(0.5f, 0.5f), 10, 90, false, true)
            .OnComplete(() =>
            {
                GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
                {
                    handle.GetComponent<Collider2D>().enabled = true;
                    chainStar.Show();
                    handleStar.Show();

                    if (coin != null)
                    {
                        coin.ShowCoin();
                    }
                });
            });
    }
}
