/*
 * A handle that is first dragged onto the left or right anchor and then tapped to pull its chain.
 * Settling parents it to the anchor and records its side as position. Taps are ignored until both
 * this handle and other are settled and the controller allows movement; after that, onTap runs the
 * controller's Move.
 */
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine;

public class Level051Handle : TapBehaviour
{
    public TutorialStar star;
    public TutorialStar leftStar;
    public TutorialStar rightStar;

    public Level051Handle other;
    public Level051ChainPosition position;
    public Transform left;
    public Transform right;
    public Level051ChainController controller;

    private Entity entity;
    private bool isSettled;

    public EngineEvent onTap = new EngineEvent();

    private void Start()
    {
        entity = GetComponent<Entity>();
        entity.IsDestroy = false;

        entity.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("Drop");
            
            // Taking the anchor out of the other handle's targets keeps the two handles from
            // sharing one anchor.
            other.entity.objects.Remove(entity.usedObj);

            transform.SetParent(entity.usedObj);
            transform.DOLocalMove(Vector3.zero, 0.3f);
            entity.enabled = false;
            isSettled = true;
            // Any anchor other than left counts as Right.
            position = entity.usedObj == left ? Level051ChainPosition.Left : Level051ChainPosition.Right;

            if (other.isSettled)
            {
                leftStar.Complete();
                rightStar.Complete();
            }
        });
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (!isSettled || !other.isSettled || !controller.IsMovable)
        {
            return;
        }

        onTap?.Execute();

        AudioManager.Instance.PlaySound("Drop");
        
        transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f), 10, 90, true);
    }

    public void Reset()
    {
        // The controller lowers the handle's parent anchor on each correct tap, so moving that
        // parent back to local y 0 undoes every step at once.
        transform.parent.DOLocalMoveY(0, 0.3f);
    }

    public void Deactivate()
    {
        star.Complete();
        
        GetComponent<Collider2D>().enabled = false;
    }
}
