/*
 * Tapping rings the bell once. It disables the collider, completes the star, lowers the bell to y
 * 0 and swings it to 15°, -15°, 15° and back to 0, with a bell sound on the first two swings. It
 * then moves to y -0.9 and plays the animator's Cleaning state.
 */
using DG.Tweening;
using UnityEngine;

public class Level039Bell : TapBehaviour
{
    public TutorialStar star;
    public Animator animator;
    
    void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 pos)
    {
        star.Complete();
        GetComponent<Collider2D>().enabled = false;
        // Each step starts in the previous tween's OnComplete, so the sequence takes
        // 0.3+0.2+0.4+0.4+0.2+0.2 = 1.7 s.
        transform.DOMoveY(0, 0.3f).OnComplete(() =>
        {
            transform.DORotate(new Vector3(0, 0, 15), 0.2f).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Bell");
                transform.DORotate(new Vector3(0, 0, -15), 0.4f).OnComplete(() =>
                {
                    AudioManager.Instance.PlaySound("Bell");
                    transform.DORotate(new Vector3(0, 0, 15), 0.4f).OnComplete(() =>
                    {
                        transform.DORotate(new Vector3(0, 0, 0), 0.2f).OnComplete(() =>
                        {
                            transform.DOMoveY(-0.9f, 0.2f).OnComplete(() =>
                            {
                                animator.Play("Cleaning");
                            });
                        });
                    });
                });
            });
        });
    }
}
