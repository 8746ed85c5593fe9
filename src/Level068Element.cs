/*
 * One tile of a 3×3 sliding puzzle. The tile swaps places with the shared empty slot held in last.
 * Each tile's home cell comes from value, and x and y track its current cell. A tap is ignored
 * while another move is running or the tile is not next to the empty slot. The empty slot jumps to
 * the tile's spot at once, the tile tweens into the old empty spot, and on arrival grid
 * coordinates are swapped and the controller checks for a solve.
 */
using UnityEngine;
using DG.Tweening;

public class Level068Element : TapBehaviour
{
    public TutorialStar star;
    public int value;
    public Level068Element last;
    public Level068ElementsController controller;

    private int x;
    private int y;

    private void Start()
    {
        if (star != null)
            star.Show();
        // For example, value 5 gives x = 2 and y = 1. Every tile starts in its home cell, and the
        // controller's shuffle then scrambles it.
        x = value % 3;
        y = value / 3;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if(controller.IsComplete) return;
        if(controller.isMoving || !IsMovable)
            return;
        controller.isMoving = true;
        // The shuffle drives OnTap directly, so the drop sound is muted while it runs.
        if (!controller.isShuffling)
            AudioManager.Instance.PlaySound("Drop");
        var temp = last.transform.position;
        last.transform.position = transform.position;
        transform.DOMove(temp, controller.speed).OnComplete(() =>
        {
            controller.isMoving = false;
            var tempX = x;
            var tempY = y;
            x = last.x;
            y = last.y;
            last.x = tempX;
            last.y = tempY;
            controller.Check();
        });
    }

    /// <summary>
    /// The tile must be exactly one cell away along a single axis. Diagonal neighbours are not
    /// movable.
    /// </summary>
    public bool IsMovable => Mathf.Abs(x - last.x) == 1 && y == last.y || Mathf.Abs(y - last.y) == 1 && x == last.x;
    public bool IsCorrect => x == value % 3 && y == value / 3;

    public void Deactivate()
    {
        if (star != null)
            star.Complete();
        GetComponent<Collider2D>().enabled = false;
    }
}
