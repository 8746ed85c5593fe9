/*
 * Sliding the jaw down opens it, shows and enables the key, hides the jaw, and registers a key
 * action that completes the level.
 */
using UnityEngine;
using DG.Tweening;

public class Level025Jaw : Slide 
{
    public TutorialStar keyStar;
    public GameObject open;
    public Collider2D key;
    public LocationController controller;
    public Entity keyEntity;
    public Transform door;

    void Start()
    {
        onDownSlide.AddAction(() =>
        {
            GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("Combine");
            open.SetActive(true);
            keyStar.Show();
            // The assignment runs first, so the key's collider is enabled and its object activated
            // in one step.
            key.gameObject.SetActive(key.enabled = true);
            gameObject.SetActive(false);
            keyEntity.minDistanceToUse = 1;
            // This action exists only once the jaw has been slid open.
            keyEntity.onUse.AddAction(() =>
                {
                    AudioManager.Instance.PlaySound("Unlock");
                    keyStar.Complete();
                    controller.CompleteLevel();
                });
        });
    }
}
