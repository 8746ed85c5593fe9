/*
 * Counts uses across all portrait pieces and, when the count reaches the piece count, completes
 * the level, shows the portrait and enables the character.
 */
using UnityEngine;
using DG.Tweening;

public class Level024Portrait : MonoBehaviour 
{
    public LocationController controller;
    public Entity[] parts;
    public GameObject portrait;
    public Character character;

    uint count = 0;

    void Start()
    {
        for (int i = 0; i < parts.Length; i++)
        {
            parts[i].onUse.AddAction(() =>
            {
                // With six pieces, the sixth use makes count 6 and calls Finish.
                if (++count == parts.Length)
                    Finish();
            });
        }
    }

    private void Finish()
    {
        controller.CompleteLevel();
        portrait.SetActive(true);
        character.enabled = true;
    }
}
