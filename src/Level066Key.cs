/*
 * Turns this object into a key that is put together from parts. Each AddPart call shakes it and
 * counts down, and the text shows the number of parts still missing. When the count reaches zero,
 * the collider turns on and the key and door stars appear. Using the entity then unlocks and
 * shakes the door and completes the level.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Level066Key : MonoBehaviour
{
    public LocationController controller;
    public TutorialStar keyStar;
    public TutorialStar doorStar;
    public Transform door;
    public Text text;
    
    private Entity entity;
    /// <summary>
    /// Parts still missing. AddPart decrements it before it is compared.
    /// </summary>
    private sbyte partsLeft = 4;

    private void Start()
    {
        entity = GetComponent<Entity>();
        entity.minDistanceToUse = 1f;
        entity.onUse.AddAction(delegate
        {
            AudioManager.Instance.PlaySound("Unlock");
            doorStar.Complete();
            door.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0f), 10, 90f);
            controller.CompleteLevel();
        });
    }

    public void AddPart()
    {
        transform.DOShakeScale(0.5f, new Vector3(0.5f, 0.5f, 0f), 10, 90f);
        transform.DOShakePosition(0.5f, new Vector3(0.1f, 0.1f, 0f), 10, 90f);
        transform.DOShakeRotation(0.5f, new Vector3(0f, 0f, 20f), 10, 90f);
        
        // Starting from 4, the fourth call brings this to 0 and takes this branch. Any later call
        // goes negative and runs the branch again.
        if (--partsLeft <= 0)
        {
            GetComponent<Collider2D>().enabled = true;
            AudioManager.Instance.PlaySound("Combine");
            text.text = string.Empty;
            keyStar.Show();
            doorStar.Show();
        }
        else
            text.text = partsLeft.ToString();
    }
}
