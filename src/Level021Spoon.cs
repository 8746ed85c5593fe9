/*
 * Only shows the spoon's hint star at start.
 */
using UnityEngine;

public class Level021Spoon : MonoBehaviour
{
    public TutorialStar spoonStar;

    void Start()
    {
        spoonStar.Show();
    }
}
