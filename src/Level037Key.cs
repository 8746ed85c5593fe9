/*
 * Activate fades in and enables the key, shows both stars and adds a use action. On use, the lock
 * plays the unlock sound and shakes its rotation for 0.5 s. It then slides 0.5 down while fading,
 * and the level completes when the fade ends.
 */
using DG.Tweening;
using UnityEngine;

public class Level037Key : MonoBehaviour
{
    public LocationController controller;
    public TutorialStar starDoor;
    public TutorialStar starKey;
    public Transform @lock;

    public void Activate()
    {
        GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
        GetComponent<Collider2D>().enabled = true;
        starKey.Show();
        starDoor.Show();
        GetComponent<Entity>().minDistanceToUse = 1;
        GetComponent<Entity>().onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");
            starDoor.Complete();
            @lock.DOShakeRotation(0.5f, new Vector3(0, 0, 30), 10).OnComplete(() =>
            {
                @lock.transform.DOMoveY(@lock.transform.position.y - 0.5f, 0.5f);
                @lock.GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(controller.CompleteLevel);
            });
        });
    }
}
