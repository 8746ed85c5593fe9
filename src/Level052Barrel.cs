/*
 * A tap disables the barrel so it counts once, completes its hint, then shakes and fades the
 * barrel. When the fade ends, the hammer hint shows, the hammer becomes usable and every crack
 * hint in crackStars is shown.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level052Barrel : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar hammerStar;
    public TutorialStar[] crackStars;
    public Collider2D hamer;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;

        star.Complete();
        AudioManager.Instance.PlaySound("Drop");

        transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f), 10, 90, true).OnComplete(() =>
        {
            GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
            {
                hammerStar.Show();
                hamer.enabled = true;

                for (var i = 0; i < crackStars.Length; i++)
                {
                    crackStars[i].Show();
                }
            });
        });
    }
}
