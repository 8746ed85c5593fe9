/*
 * The first tap lights the torch: it completes its own hint, shows every part's hint, disables
 * further taps and fades in the fire and shadow.
 */
using DG.Tweening;
using UnityEngine;

public class Level016Torch : TapBehaviour
{
    public SpriteRenderer shadow;
    public SpriteRenderer fire;
    public TutorialStar star;
    public Level016Part[] parts;

    public bool IsActive { get; private set; }

    void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Matches");
        star.Complete();
        for (int i = 0; i < parts.Length; i++)
        {
            parts[i].star.Show();
        }

        GetComponent<Collider2D>().enabled = false;
        fire.gameObject.SetActive(true);
        fire.DOFade(0.8f, 1);
        // IsActive turns true only when the one-second shadow fade ends, so parts ignore taps
        // until then.
        shadow.DOFade(1, 1).OnComplete(() => IsActive = true);
    }
}
