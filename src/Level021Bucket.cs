/*
 * Tapping the bucket fills a glass: the glass is moved to a fixed spot, fades in, shakes, and only
 * then gets its collider enabled.
 */
using UnityEngine;
using DG.Tweening;

public class Level021Bucket : TapBehaviour
{
    public Collider2D glass;
    public TutorialStar glassStar;

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Water");
        glass.transform.position = new Vector3(-0.5f, -1.6f, -0.01f);
        // The entity's start position follows the move, so later returns go to this new spot.
        glass.GetComponent<Entity>().startPosition = glass.transform.position;
        GetComponent<Collider2D>().enabled = false;
        glass.GetComponent<SpriteRenderer>().DOFade(1, 0.3f).OnComplete(()=>
        {
            glass.transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0)).OnComplete(()=>
            {
                glass.enabled = true;
            });
        });
    }
}
