/*
 * Once the lockpick is used within distance 1, it plays the lever sound, completes its star and
 * shows the lock board.
 */
using UnityEngine;

public class Level038Lockpick : MonoBehaviour
{
    public TutorialStar star;
    public GameObject board;

    void Start()
    {
        star.Show();
        GetComponent<Entity>().minDistanceToUse = 1;
        GetComponent<Entity>().onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Lever");
            star.Complete();
            board.SetActive(true);
        });
    }
}
