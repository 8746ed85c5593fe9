/*
 * Holds a chair's type and height and shows its star on start.
 */
using UnityEngine;

public class Level047Chair : MonoBehaviour
{
    public TutorialStar star;
    public Level047ChairType type;
    public float height;

    private void Start()
    {
        star.Show();
    }
}
