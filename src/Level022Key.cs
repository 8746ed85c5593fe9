/*
 * A key that stays inert until a broken jar calls Activate, which enables its collider and hint;
 * using it shakes and fades the lock and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level022Key : MonoBehaviour
{
    public LocationController controller;

    public TutorialStar starLock;
    public TutorialStar starKey;

    public Transform @lock;

    void Start()
    {
        GetComponent<Entity>().onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");
            starLock.Complete();
            @lock.DOShakeRotation(0.5f, new Vector3(0, 0, 15)).OnComplete(()=>
            {
                @lock.GetComponent<SpriteRenderer>().DOFade(0, 0.5f).SetDelay(0.2f);
                // The level completes right after the shake, without waiting for the lock fade.
                controller.CompleteLevel();
            });
        });
        starLock.Show();
    }

    public void Activate()
    {
        GetComponent<Collider2D>().enabled = true;
        starKey.Show();
    }
}
