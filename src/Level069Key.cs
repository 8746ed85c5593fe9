/*
 * Activate makes the key usable and shows both stars. Using the key plays the unlock sound,
 * completes the door star and shakes the door, and the level completes once that shake ends. The
 * lever controller calls Activate after the fire is put out.
 */
using UnityEngine;
using DG.Tweening;

public class Level069Key : MonoBehaviour
{
    public LocationController controller;
    public TutorialStar starDoor;
    public TutorialStar starKey;
    public Transform door;

    public void Activate()
    {
        GetComponent<Collider2D>().enabled = true;
        starKey.Show();
        starDoor.Show();
        GetComponent<Entity>().minDistanceToUse = 1f;
        GetComponent<Entity>().onUse.AddAction(delegate
        {
            AudioManager.Instance.PlaySound("Unlock");
            starDoor.Complete();
            door.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0f), 10, 90f)
                .OnComplete(controller.CompleteLevel);
        });
    }
}
