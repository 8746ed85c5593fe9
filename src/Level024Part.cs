/*
 * A portrait piece dragged onto its slot: dragging completes its hint, releasing disables its
 * collider until a reset re-enables it, and a use snaps it onto the used object and stops further
 * dragging.
 */
using UnityEngine;
using DG.Tweening;

public class Level024Part : MonoBehaviour 
{
    public TutorialStar star;
    private Entity entity;

    void Start()
    {
        star.Show();
        entity = GetComponent<Entity>();
        entity.IsDestroy = false;
        entity.onBeginDrag.AddAction(() =>
        {
            star.Complete();
        });
        entity.onEndDrag.AddAction(() =>
        {
            GetComponent<Collider2D>().enabled = false;
        });
        entity.onReset.AddAction(() =>
        {
            GetComponent<Collider2D>().enabled = true;
        });
        entity.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Combine");
            entity.enabled = false;
            GetComponent<Collider2D>().enabled = false;
            transform.DOMove(entity.usedObj.transform.position, 0.3f);
        });
    }
}
