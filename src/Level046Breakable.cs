using DG.Tweening;
using UnityEngine;

/// <summary>
/// A draggable object that, once used, shrinks into its slot on the door. It is then appended to
/// the door's objects, so the next drop of the door fades it out. The shadow hides while dragging
/// and returns on reset.
/// </summary>
public class Level046Breakable : MonoBehaviour
{
    public Level046Door door;
    public GameObject shadow;
    public TutorialStar star;

    private Entity entity;

    private void Start()
    {
        entity = GetComponent<Entity>();
        // With IsDestroy false, the object stays in the scene after use.
        entity.IsDestroy = false;
        entity.minDistanceToUse = 1f;
        star.Show();

        entity.onBeginDrag.AddAction(() =>
        {
            if (shadow != null)
            {
                shadow.SetActive(false);
            }
        });

        entity.onReset.AddAction(() =>
        {
            if (shadow != null)
            {
                shadow.SetActive(true);
            }
        });

        entity.onUse.AddAction(() =>
        {
            star.Complete();
            GetComponent<Collider2D>().enabled = false;
            transform.DOMove(entity.usedObj.position, 0.3f);
            transform.DOScale(0.5f, 0.3f);

            // Growing the array by one and writing the last slot appends this renderer. Resize
            // replaces door.objects with a new array.
            System.Array.Resize(ref door.objects, door.objects.Length + 1);
            door.objects[door.objects.Length - 1] = GetComponent<SpriteRenderer>();
        });
    }
}
