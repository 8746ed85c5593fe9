/*
 * Runs a knight's-move puzzle on a board. A tap on the controller reveals the board, horse and
 * door and raises onShow, which unlocks the cells. The horse starts at (0, 3) and accepts only
 * L-shaped moves. Each move is animated in two legs with a random axis first, and reaching (4, 0)
 * raises onComplete. After a short shake-and-shrink, the board fades and the key is activated.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class Level070CellsController : TapBehaviour
{
    public Level070Key key;
    public TutorialStar star;
    
    public SpriteRenderer board;
    public SpriteRenderer horse;
    public SpriteRenderer door;
    
    public EngineEvent onShow = new EngineEvent();
    public EngineEvent onComplete = new EngineEvent();

    /// <summary>
    /// The horse's current cell. Move updates it only once the move animation ends.
    /// </summary>
    private byte x;
    private byte y = 3;
    /// <summary>
    /// Rejects new moves until both animation legs finish. Cell taps made during a move are dropped
    /// without the error sound.
    /// </summary>
    private bool isMoving;

    private const float d = 0.85f;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        board.DOFade(1, 0.3f);
        horse.DOFade(1, 0.3f);
        door.DOFade(1, 0.3f);
        if (onShow != null) onShow.Execute();
        star.Complete();
    }

    public void Move(byte x, byte y, Vector3 pos)
    {
        if (isMoving) return;
        if (!IsCorrect(x, y))
        {
            AudioManager.Instance.PlaySound("Error");
            return;
        }
        
        AudioManager.Instance.PlaySound("MenuClick");
        isMoving = true;
        // Picks whether the horse moves along x or along y first.
        bool xFirst = UnityEngine.Random.Range(0, 2) == 0;

        // The leg covering two cells gets 0.4 s and the one-cell leg 0.2 s. For example, from (0,
        // 3) to (2, 2) with x first, |2 − 0| = 2, so x takes 0.4 s and the y leg takes the rest of
        // the 0.6 s.
        var firstLegTime = xFirst && Mathf.Abs(x - this.x) == 2 || !xFirst && Mathf.Abs(y - this.y) == 2 ? 0.4f : 0.2f;
        horse.transform.DOMove(new Vector3(xFirst ? pos.x : horse.transform.position.x, !xFirst ? pos.y : horse.transform.position.y, pos.z), firstLegTime)
            .OnComplete(delegate
            {
                horse.transform.DOMove(pos, 0.6f - firstLegTime).OnComplete(delegate
            {
                isMoving = false;
                // The single & evaluates both sides, so x and y are both stored even when x is not
                // 4. Moving to (4, 1) sets x = 4, y = 1 and does not complete.
                if ((this.x = x) == 4 & (this.y = y) == 0) Complete();
            });
        });
    }

    private bool IsCorrect(byte x, byte y)
    {
        // Accepts an offset of 2 on one axis and 1 on the other, which is a knight's move.
        return Mathf.Abs(x - this.x) == 2 && Mathf.Abs(y - this.y) == 1 || Mathf.Abs(x - this.x) == 1 && Mathf.Abs(y - this.y) == 2;
    }

    private void Complete()
    {
        if (onComplete != null) onComplete.Execute();
        AudioManager.Instance.PlaySound("Combine");
        // Invoke calls the private Hide by name.
        Invoke("Hide", 0.3f);
    }

    private void Hide()
    {
        horse.transform.DOShakePosition(0.3f, new Vector3(0.1f, 0.1f, 0f), 10, 90f);
        horse.transform.DOShakeScale(0.3f, new Vector3(0.5f, 0.5f, 0f), 10, 90f).OnComplete(delegate
        {
            horse.transform.DOScale(0.2f, 0.3f).OnComplete(delegate
            {
                board.DOFade(0, 0.3f);
                horse.DOFade(0, 0.3f);
                door.DOFade(0, 0.3f);
                key.Activate();
            });
        });
    }
}
