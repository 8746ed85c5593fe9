/*
 * A left slide knocks the pitcher over and reveals a gem. The slide disables the pitcher's
 * collider, tips it and moves it onto the broken shards over 0.7 s, then fades and shakes it. The
 * shards and the gem appear only when that shake finishes, and only then is the gem's collider
 * enabled, so the gem cannot be picked up during the animation.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Level049Pitcher : Slide
{
    public TutorialStar star;
    public TutorialStar gemStar;
    public Collider2D gem;
    public SpriteRenderer broken;
    public GameObject shadow;

    private const float fallTime = 0.7f;

    private void Start()
    {
        star.Show();

        onLeftSlide.AddAction(() =>
        {
            shadow.SetActive(false);

            GetComponent<Collider2D>().enabled = false;

            transform.DORotate(new Vector3(0, 0, 90), fallTime);

            transform.DOMove(broken.transform.position, fallTime).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Glass");
                
                GetComponent<SpriteRenderer>().DOFade(0, 0.2f);
                transform.DOShakeScale(0.3f, new Vector3(0.5f,0.5f), 10, 90, true).OnComplete(() =>
                {
                    broken.GetComponent<SpriteRenderer>().DOFade(1, 0.2f);
                    gem.GetComponent<SpriteRenderer>().DOFade(1, 0.2f);
                    star.Complete();
                    gemStar.Show();
                    gem.enabled = true;
                });
            });
        });
    }
}
