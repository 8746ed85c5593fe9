/*
 * Activate fades the key in, makes it usable and shows both stars. On use, it plays the unlock
 * sound, completes the door star, shakes the lock, then drops and fades the lock before completing
 * the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level062Key : MonoBehaviour
{
    public LocationController controller;
    public TutorialStar starDoor;
    public TutorialStar starKey;
    public Transform @lock;

    public void Activate()
    {
        GetComponent<SpriteRenderer>().DOFade(1f, 0.3f);
        GetComponent<Collider2D>().enabled = true;
        starKey.Show();
        starDoor.Show();
        GetComponent<Entity>().minDistanceToUse = 1f;
        GetComponent<Entity>().onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");
            starDoor.Complete();

            @lock.DOShakeRotation(0.5f, new Vector3(0f, 0f, 30f)).OnComplete(() =>
            {
                @lock.DOMoveY(@lock.position.y - 0.5f, 0.5f);
                // CompleteLevel runs only when the lock's fade ends, about 0.5 s of shake plus 0.3
                // s of fade after the key is used.
                @lock.GetComponent<SpriteRenderer>().DOFade(0f, 0.3f).OnComplete(controller.CompleteLevel);
            });
        });
    }
}
