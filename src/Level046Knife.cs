using DG.Tweening;
using UnityEngine;

/// <summary>
/// One of two paired knives. A knife used while the door sits at the top blocks it and locks into
/// its slot, and the level completes when the other knife is also in place. A knife used at any
/// other time slides back. When the door's shake ends, a locked knife is released.
/// </summary>
public class Level046Knife : MonoBehaviour
{
    public Level046Door door;
    public LocationController controller;
    public TutorialStar star;
    public Level046Knife another;

    private Entity entity;

    private bool isUsed;

    private void Start()
    {
        star.Show();
        entity = GetComponent<Entity>();
        entity.minDistanceToUse = 1.5f;
        entity.IsDestroy = false;
        entity.onUse.AddAction(() =>
        {
            // Because isUpside stays true through the 8 s shake, the second knife can still be
            // placed before Reset releases the first.
            if (door.isUpside)
            {
                door.BlockDoor();
                GetComponent<Collider2D>().enabled = false;
                isUsed = true;
                transform.DOMove(entity.usedObj.position, 0.3f);
                // Removes this slot from the other knife's entity.objects so both knives cannot
                // target the same slot.
                another.entity.objects.Remove(entity.usedObj);
                AudioManager.Instance.PlaySound("Lever");
                if (another.isUsed)
                {
                    controller.CompleteLevel();
                }
            }
            else
            {
                transform.DOMove(entity.startPosition, 0.3f);
            }
        });

        door.onReset.AddAction(() =>
        {
            if (isUsed)
            {
                isUsed = false;
                GetComponent<Collider2D>().enabled = true;
                transform.DOMove(entity.startPosition, 0.3f);
                // Restores the slot to the other knife's entity.objects when this knife leaves it.
                another.entity.objects.Add(entity.usedObj);
            }
        });
    }
}
