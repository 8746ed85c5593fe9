using UnityEngine;
using DG.Tweening;

public class Level017PuzzlePart : TapBehaviour
{
    public Vector3 validPosition;
    public Sprite validSprite;

    public TutorialStar star;

    public bool IsComplete { get; private set; }

    private SpriteRenderer rend;
    public Level017Controller controller;

    void Start()
    {
        rend = GetComponent<SpriteRenderer>();
        star.Show();
    }

    /// <summary>
    /// A single tap is final: the collider goes off and the part snaps to its valid sprite and
    /// position.
    /// </summary>
    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("MenuClick");
        star.Complete();
        GetComponent<Collider2D>().enabled = false;
        rend.sprite = validSprite;
        // The part counts as complete only when its half-second move ends, so the last part is in
        // place before completion and only its callback completes the puzzle.
        transform.DOLocalMove(validPosition, 0.5f).OnComplete(() => { IsComplete = true; controller.CheckPuzzle(); });
    }

    public void Hide()
    {
        rend.DOFade(0, 1);
    }
}
