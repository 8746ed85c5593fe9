/*
 * Drops the heart after a hit: Fall completes its star and moves it to y -2.6, then fades it out,
 * fades in the broken heart and the key, and activates the key once the key is visible.
 */
using DG.Tweening;
using UnityEngine;

public class Level035Heart : MonoBehaviour
{
    public TutorialStar star;
    public Level035Key key;
    public SpriteRenderer brokenHeart;

    void Start()
    {
        star.Show();
    }

    public void Fall()
    {
        star.Complete();
        
        transform.DOMoveY(-2.6f, 0.4f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("Drop");
            GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
            brokenHeart.DOFade(1, 0.3f);
        
            key.GetComponent<SpriteRenderer>().DOFade(1, 0.3f).OnComplete(key.Activate);
        });
    }
}
