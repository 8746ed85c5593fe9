/*
 * Breaking a jar completes its hint, shakes and fades it, then releases its optional coin or key
 * and bursts the broken sprite out from the jar.
 */
using UnityEngine;
using DG.Tweening;

public class Level022Jar : MonoBehaviour 
{
    public TutorialStar star;
    public SpriteRenderer broken;
    public Coin coin;
    public Level022Key key;

    void Start()
    {
        star.Show();
    }

    public void Break()
    {
        star.Complete();
        AudioManager.Instance.PlaySound("Glass");
        // The broken sprite's scene position is saved because it is first placed on the jar and
        // then tweened back here.
        Vector3 endPos = broken.transform.position;
        transform.DOShakeScale(0.1f, new Vector3(0.2f, 0.2f, 0)).OnComplete(()=>
        {
            GetComponent<SpriteRenderer>().DOFade(0, 0.1f).OnComplete(()=>
            {
                // Either reward may be null, so a jar can hold a coin, a key, both or neither.
                if(coin != null)
                    coin.ShowCoin();
                if (key != null)
                    key.Activate();
                broken.transform.position = transform.position;
                broken.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
                broken.transform.DOScale(1, 0.3f);
                broken.transform.DOMove(endPos, 0.3f);
                broken.color = Color.white;
            });
        });
    }
}
