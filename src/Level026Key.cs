/*
 * Activate is called by the libra once the cage has faded out. It turns on the key's collider and
 * shows hints on the key and the door. Using the key within distance 1 fades the door and
 * completes the level.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(Collider2D))]
public class Level026Key : MonoBehaviour
{

    public LocationController controller;

    public TutorialStar starDoor;
    public Transform door;

    public TutorialStar starKey;

    public void Activate()
    {
        GetComponent<Collider2D>().enabled = true;

        starKey.Show();
        starDoor.Show();

        GetComponent<Entity>().minDistanceToUse = 1f;
        // Each call to Activate adds one more use handler.
        GetComponent<Entity>().onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");

            starDoor.Complete();
            door.GetComponent<SpriteRenderer>().DOFade(0, 0.5f).SetDelay(0.2f);
            controller.CompleteLevel();
        });
    }
}
