/*
 * Activate fades in the key, turns on its collider and shows hints on the key and the door. Using
 * the key within distance 1 then plays an unlock sound, clears the door hint, shakes the door and
 * completes the level.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(Collider2D))]
public class Level031Key : MonoBehaviour
{
    public LocationController controller;

    public TutorialStar starDoor;
    public Transform door;

    public TutorialStar starKey;

    public void Activate()
    {
        GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
        GetComponent<Collider2D>().enabled = true;

        starKey.Show();
        starDoor.Show();

        GetComponent<Entity>().minDistanceToUse = 1f;
        // Each call to Activate adds one more use handler.
        GetComponent<Entity>().onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Unlock");

            starDoor.Complete();
            door.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f), 10, 90, true);
            controller.CompleteLevel();
        });
    }
}
