/*
 * A right slide tips the plant over and drops a hidden gem. After the plant has rotated, the gem
 * fades in, spins half a turn and moves to a fixed world position. Its collider is enabled only
 * when it lands.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level049Plant : Slide
{
    public TutorialStar star;
    public TutorialStar gemStar;
    public Collider2D gem;
    public GameObject shadow;

    private const float fallTime = 0.5f;

    private void Start()
    {
        star.Show();

        onRightSlide.AddAction(() =>
        {
            shadow.SetActive(false);

            GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("Drop");

            transform.DORotate(new Vector3(0, 0, -85), fallTime).OnComplete(() =>
            {
                gem.GetComponent<SpriteRenderer>().DOFade(1, 0.2f);
                gem.transform.DORotate(new Vector3(0, 0, -180), fallTime, RotateMode.LocalAxisAdd);
                gem.transform.DOMove(new Vector3(-0.8f, -3, -0.03f), fallTime).OnComplete(() =>
                {
                    AudioManager.Instance.PlaySound("Drop");
                    star.Complete();
                    gemStar.Show();
                    // The landing spot becomes the gem's start position, so a reset sends it back
                    // here and not to its hidden spot.
                    gem.GetComponent<Entity>().startPosition = gem.transform.position;
                    gem.enabled = true;
                });
            });
        });
    }
}
