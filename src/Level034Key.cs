/*
 * Makes the key usable once the broom finishes. Activate enables its collider, shows both stars,
 * sets the use distance to 1 and adds a use action that plays the unlock sound, completes the door
 * star, shakes the door and completes the level.
 */
using DG.Tweening;
using UnityEngine;

public class Level034Key : MonoBehaviour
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
        GetComponent<Entity>().minDistanceToUse = 1;
        GetComponent<Entity>().onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");
            starDoor.Complete();
            door.DOShakeScale(0.3f, new Vector3(0.15f, 0.15f, 0), 10);
            controller.CompleteLevel();
        });
    }
}
