/*
 * Listens to every circle's tap event and completes the level once circle i holds the value 1 << i
 * (1, 2, 4, 8 and so on). Completion disables all circle colliders, fades the hint and stain after
 * a 0.5 s delay, and calls CompleteLevel straight away.
 */
using UnityEngine;
using DG.Tweening;

public class Level063CircleController : MonoBehaviour
{
    public LocationController controller;
    public Level063Circle[] circles;
    public SpriteRenderer hint;
    public SpriteRenderer stain;

    private void Start()
    {
        for (int i = 0; i < circles.Length; i++)
        {
            circles[i].onTap.AddAction(() =>
            {
                for (int j = 0; j < circles.Length; j++)
                {
                    // For example, circle 2 must hold 4. The first circle that doesn't match ends
                    // the check without completing.
                    if (circles[j].Value != 1 << j) return;
                }
                Complete();
            });
        }
    }

    private void Complete()
    {
        for (int i = 0; i < circles.Length; i++)
        {
            circles[i].GetComponent<Collider2D>().enabled = false;
        }
        hint.DOFade(0f, 0.5f).SetDelay(0.5f);
        stain.DOFade(0f, 0.5f).SetDelay(0.5f);

        controller.CompleteLevel();
    }
}
