/*
 * Makes a draggable food item that, when used on its target, is placed on the scale and adds its
 * weight to the libra. On use it becomes a child of the entity's first target object, shrinks and
 * settles there, and turns its collider off. The libra later calls SetActivate to send every food
 * back after an overshoot, or to freeze them all once the weight is right.
 */
using DG.Tweening;
using UnityEngine;

[RequireComponent(typeof(Entity))]
public class Level026Food : MonoBehaviour {

    public float weight;
    public Level026Libra libra;
    public Transform food;

    public TutorialStar star;

    public Entity entity { get; private set; }

	void Start () {
        entity = GetComponent<Entity>();
        entity.IsDestroy = false;

        star.Show();

        entity.onBeginDrag.AddAction(star.Complete);

        entity.onUse.AddAction(() => {
            // Becoming a child of the first target object makes it move with that object; the
            // local move then sets x to a random value between -0.25 and 0.25 and y to 0.
            transform.SetParent(entity.objects[0].transform);
            transform.DOScale(0.5f, 0.3f);
            transform.DOLocalMove(new Vector3(Random.Range(-0.25f, 0.25f), 0), 0.3f);
            // Turning the collider off keeps a placed food from being dragged again until
            // SetActivate(true) turns it back on.
            GetComponent<Collider2D>().enabled = false;
            libra.Push(weight);
        });
    }

    public void SetActivate(bool isActive)
    {
        star.Complete();

        if (isActive)
        {
            transform.SetParent(food);
            transform.DOScale(1f, 0.3f);
            transform.DOMove(entity.startPosition, 0.3f);
        }

        // One assignment drives both the Entity and the collider; on false the food stays where it
        // is and only becomes inert.
        entity.enabled = GetComponent<Collider2D>().enabled = isActive;
    }
}
