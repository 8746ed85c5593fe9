/*
 * A draggable jar that pours into number targets. Each use removes the used target from the
 * entity's target list, so a target is poured only once, and shows its numbers, which then call
 * SetVisibility and Finished back.
 */
using UnityEngine;

public class Level019Jar : MonoBehaviour 
{
    public TutorialStar star;
    public Sprite empty;

    private Entity entity;

    void Start()
    {
        star.Show();
        entity = GetComponent<Entity>();
        entity.minDistanceToUse = 0.75f;
        entity.IsDestroy = false;
        entity.onUse.AddAction(() =>
        {
            entity.objects.Remove(entity.usedObj);
            star.Complete();
            AudioManager.Instance.PlaySound("WaterPour");
            var numbers = entity.usedObj.GetComponent<Level019Numbers>();
            if (!numbers.isShowed)
                numbers.Show();
        });
    }

    public void SetVisibility(bool isVisible)
    {
        GetComponent<Collider2D>().enabled = isVisible;
        // Color.clear hides the sprite while the collider is off, and white restores it.
        GetComponent<SpriteRenderer>().color = isVisible ? Color.white : Color.clear;
    }

    public void Finished()
    {
        entity.enabled = false;
        GetComponent<Collider2D>().enabled = false;
        GetComponent<SpriteRenderer>().sprite = empty;
    }
}
