using DG.Tweening;
using UnityEngine;

/// <summary>
/// Shard that appears after the gem breaks. Show makes it visible and usable and configures its
/// entity. Using it on a target moves it there and counts it on the board.
/// </summary>
public class Level079Shard : MonoBehaviour
{
    public TutorialStar star;
    public Level079Board board;

    Entity entity;

    public void Show()
    {
        GetComponent<Collider2D>().enabled = true;
        GetComponent<SpriteRenderer>().DOFade(1, 0.3f);

        star.Show();

        // The entity is configured and the use handler registered only inside Show, so a shard
        // can't be used before the board reveals it.
        entity = GetComponent<Entity>();
        entity.IsDestroy = false;
        entity.minDistanceToUse = 0.5f;

        entity.onUse.AddAction(() =>
        {
            GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("Magic");
            transform.DOMove(entity.usedObj.position, 0.3f);
            // Each use is counted by the board, and the board completes on its seventh Add.
            board.Add();
            star.Complete();
        });
    }
}
