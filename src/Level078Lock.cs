/*
 * When the key entity is used on this lock, it plays the unlock sound and completes the star. It
 * then runs a chained animation: a shake, then a drop with a fade-out, then the opened sprite
 * fades in and the book is activated.
 */
using DG.Tweening;
using UnityEngine;

public class Level078Lock : MonoBehaviour
{
    public TutorialStar star;
    public SpriteRenderer opened;
    public Level078Book book;

    public Entity key;

    private void Start()
    {
        key.minDistanceToUse = 1;

        key.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");
            star.Complete();

            transform.DOShakeRotation(0.5f, new Vector3(0, 0, 30), 10, 90, true).OnComplete(() =>
            {
                // The drop (0.5 s) and the fade (0.3 s) start together. The opened sprite
                // therefore appears while the lock is still sliding down.
                transform.DOMoveY(transform.position.y - 0.5f, 0.5f);
                GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
                {
                    opened.DOFade(1, 0.3f);
                    book.Activate();
                });
            });
        });
    }
}
