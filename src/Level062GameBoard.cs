/*
 * A tap reveals a board of gems, and the script then counts the gems settled onto their targets,
 * ending with the key. OnTap fades in the board, shadow and gems. Once the board fade ends, it
 * enables the gem colliders and hooks every gem's onUse to OnSettle. OnSettle raises the shared
 * count, moves the gem onto its usedObj, and removes that target from every gem's objects list.
 * When count reaches total, Complete fades the board out, then shows the shelf and calls
 * key.Activate.
 */
using UnityEngine;
using DG.Tweening;

public class Level062GameBoard : TapBehaviour
{
    public TutorialStar star;
    public SpriteRenderer gameBoard;
    public SpriteRenderer shelf;
    public SpriteRenderer shadow;
    public SpriteRenderer[] gems;
    public Level062Key key;

    /// <summary>
    /// Compared against total rather than gems.Length, so completion needs ten settle calls
    /// whatever the array size.
    /// </summary>
    private byte count;

    private const float showTime = 0.5f;
    private const byte total = 10;

    private void Start()
    {

        star.Show();

    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Magic");

        for (int i = 0; i < gems.Length; i++)
        {
            gems[i].DOFade(1f, showTime);
        }
        shadow.DOFade(1f, showTime);
        // The gems get their colliders and use handlers only after the 0.5 s board fade has
        // finished.
        gameBoard.DOFade(1f, showTime).OnComplete(() =>
        {
            for (int i = 0; i < gems.Length; i++)
            {
                gems[i].GetComponent<Collider2D>().enabled = true;
            }

            for (int i = 0; i < gems.Length; i++)
            {
                Entity gemEntity = gems[i].GetComponent<Entity>();
                gemEntity.IsDestroy = false;
                // gemEntity is declared inside the loop, so each lambda captures its own gem and
                // settles that gem.
                gemEntity.onUse.AddAction(() =>
                {
                    OnSettle(gemEntity);
                });
            }
        });
    }

    private void OnSettle(Entity entity)
    {
        count++;
        entity.GetComponent<Collider2D>().enabled = false;

        entity.transform.DOMove(entity.usedObj.position, 0.3f);

        AudioManager.Instance.PlaySound("Magic");

        // Once a target is filled, it is removed from every gem's objects list, including the list
        // of the gem that filled it.
        for (int i = 0; i < gems.Length; i++)
        {
            Entity gemEntity = gems[i].GetComponent<Entity>();
            if (gemEntity.objects.Contains(entity.usedObj)) gemEntity.objects.Remove(entity.usedObj);
        }

        // For example, the tenth settle makes count 10, which equals total and triggers Complete.
        if (count >= total) Complete();
    }

    private void Complete()
    {
        for (int i = 0; i < gems.Length; i++)
        {
            gems[i].GetComponent<Collider2D>().enabled = false;
            // The fade-outs are delayed by showTime (0.5 s), which lets the last gem's 0.3 s move
            // finish first.
            gems[i].DOFade(0f, showTime).SetDelay(showTime);
        }
        shadow.DOFade(0f, showTime).SetDelay(showTime);
        gameBoard.DOFade(0f, showTime).SetDelay(showTime).OnComplete(() =>
        {
            shelf.DOFade(1f, 0.3f);
            key.Activate();
        });
    }
}
