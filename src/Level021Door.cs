/*
 * When the key is used within one unit of the door, the lock hint completes and the door shakes
 * for half a second before the controller completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level021Door : MonoBehaviour
{
    public Entity keyEntity;
    public LocationController controller;

    public TutorialStar starLock;

    void Start()
    {
        keyEntity.minDistanceToUse = 1;
        keyEntity.onUse.AddAction(() =>
                {
                    AudioManager.Instance.PlaySound("Unlock");
                    starLock.Complete();
                    transform.DOShakeScale(0.5f, new Vector3(0.1f, 0.1f, 0)).OnComplete(controller.CompleteLevel);
                });
        starLock.Show();
    }
}
