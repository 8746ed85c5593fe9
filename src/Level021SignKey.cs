/*
 * Reveals a hidden key in two steps: using the entity fades out the unknown sprite and fades in
 * the key, then a tap turns the key white and enables the key object's own collider.
 */
using UnityEngine;
using DG.Tweening;

public class Level021SignKey : TapBehaviour 
{
    public SpriteRenderer unknown;
    public SpriteRenderer key;
    public Entity entity;

    void Start()
    {
        entity.onUse.AddAction(() =>
        {
            // Kept off until the fades end, so a tap cannot reveal the key mid-fade.
            GetComponent<Collider2D>().enabled = false;
            unknown.DOFade(0, 0.3f).OnComplete(()=>
            {
                key.DOFade(1, 0.3f).OnComplete(()=>
                {
                    GetComponent<Collider2D>().enabled = true;
                });
            });
        });
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Magic");
        // The sign's collider goes off so the tap reveal runs once.
        GetComponent<Collider2D>().enabled = false;
        key.DOColor(Color.white, 0.2f).OnComplete(()=> 
        {
            key.gameObject.GetComponent<Collider2D>().enabled = true;
        });
    }
}
