/*
 * A reusable poker that breaks jars: a use on a non-jar does nothing, while a jar is removed from
 * the targets so it breaks only once, and the poker returns to its start.
 */
using UnityEngine;
using DG.Tweening;

public class Level022Poker : MonoBehaviour
{
    private Entity entity;

    void Start()
    {
        entity = GetComponent<Entity>();
        entity.minDistanceToUse = 0.75f;
        entity.IsDestroy = false;
        entity.onUse.AddAction(() =>
        {
            Level022Jar jar = entity.usedObj.GetComponent<Level022Jar>();
            if (jar == null)
                return;
            entity.objects.Remove(entity.usedObj);
            jar.Break();
            transform.DOMove(entity.startPosition, 0.3f);
        });
    }
}
