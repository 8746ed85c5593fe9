/*
 * A rag cleared by a rightward or downward slide. The slide disables its collider, completes its
 * star, and fades it out while shifting it 0.3 right and down. It then raises onDrag, which the
 * match box listens to.
 */
using DG.Tweening;
using UnityEngine;

public class Level036DragRag : Slide
{
    public TutorialStar star;
    
    public EngineEvent onDrag = new EngineEvent();

    void Start()
    {
        star.Show();
        onRightSlide.AddAction(OnSlide);
        onDownSlide.AddAction(OnSlide);
    }

    void OnSlide()
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Magic");
        
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f);
        transform.DOMove(new Vector3(transform.position.x + 0.3f, transform.position.y - 0.3f, transform.position.z), 0.5f);
        
        if (onDrag != null)
            onDrag.Execute();
    }
}
