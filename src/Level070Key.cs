/*
 * Activate fades the key in, makes it usable and shows both stars. Using it plays the unlock
 * sound, completes the door star and shakes the door, and the level completes once that shake
 * ends. The board controller calls Activate after the knight puzzle is solved.
 */
using UnityEngine;
using DG.Tweening;

public class Level070Key : MonoBehaviour
{
    public LocationController controller;
    public TutorialStar starDoor;
    public TutorialStar starKey;
    public Transform door;

    public void Activate()
    {
        GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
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
