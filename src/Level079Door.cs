using DG.Tweening;
using UnityEngine;

/// <summary>
/// Door that brings up Level079Board. A tap disables the door and shows the board, and the board
/// re-enables the door when tapped away. Complete marks its star done and swaps in the full sprite.
/// </summary>
public class Level079Door : TapBehaviour
{
    public TutorialStar star;
    public Sprite full;
    public Level079Board board;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        board.Show();
    }

    public void Complete()
    {
        star.Complete();
        GetComponent<SpriteRenderer>().sprite = full;
    }
}
