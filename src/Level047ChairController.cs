using UnityEngine;

/// <summary>
/// Completes the level once the place at index 1 holds exactly three chairs, after disabling every
/// place's collider so no more chairs can be moved.
/// </summary>
public class Level047ChairController : MonoBehaviour
{
    public Level047Place[] places;
    public LocationController controller;
    public Level047Place tempPlace;

    public void CheckChairs()
    {
        if (places[1].chairStack.Count != 3) return;

        for (int i = 0; i < places.Length; i++)
        {
            places[i].GetComponent<Collider2D>().enabled = false;
        }

        controller.CompleteLevel();
    }
}
