/*
 * A cover removed by a downward slide: it fades out, reveals the other object, and once that fade
 * ends enables the jaw and deactivates itself.
 */
using UnityEngine;
using DG.Tweening;

public class Level025Cover : Slide 
{
    public TutorialStar star;
    public TutorialStar jawStar;
    public TutorialStar doorStar;

    public GameObject other;
    public Collider2D jaw;

    void Start()
    {
        doorStar.Show();
        star.Show();
        onDownSlide.AddAction(() =>
        {
            // Disabled first so the slide cannot fire again during the fades.
            GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("Magic");
            GetComponent<SpriteRenderer>().DOFade(0, 0.4f);
            star.Complete();
            jawStar.Show();
            other.SetActive(true);
            other.GetComponent<SpriteRenderer>().DOFade(1, 0.4f).SetDelay(0.1f).OnComplete(() =>
            {
                jaw.enabled = true;
                gameObject.SetActive(false);
            });
        });
    }
}
