/*
 * A rag removed by one tap. It disables its collider, completes its star, fades out while sliding
 * 0.3 down to z -0.02, then raises onTap, which the lamp and match box listen to.
 */
using DG.Tweening;
using UnityEngine;

public class Level036TapRag : TapBehaviour
{
    public TutorialStar star;
    public EngineEvent onTap = new EngineEvent();
    
    void Start()
    {
        star.Show();    
    }
    
    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Magic");
        
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
        transform.DOMove(new Vector3(transform.position.x, transform.position.y - 0.3f, -0.02f), 0.5f);
        
        if (onTap != null)
            onTap.Execute();
    }
}
