/*
 * When the key is used within distance 1, it plays the unlock sound, completes the door star,
 * shakes the door's scale and completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level065Door : MonoBehaviour
{
    public LocationController controller;
    public TutorialStar star;
    public Entity key;

    private void Start()
    {
        key.minDistanceToUse = 1f;
        key.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");
            star.Complete();
            transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0f));
            // CompleteLevel is called in the same handler, without waiting for the 0.3 s shake to
            // finish.
            controller.CompleteLevel();
        });
    }
}
