/*
 * Makes a sliding-puzzle tile on a grid three cells wide. Its value gives its home cell, and last
 * is the gap element that every tile swaps with. A tap moves the tile only if it sits right next
 * to the gap, along a row or column. The gap jumps to the tile's place at once, the tile tweens
 * into the gap's old place, and then their grid cells are swapped and the controller checks for a
 * solve.
 */
using UnityEngine;
using DG.Tweening;

public class Level033Element : TapBehaviour
{
    public TutorialStar star;

    /// <summary>
    /// Home cell index: value 5 gives x = 2 and y = 1.
    /// </summary>
    public int value;

    /// <summary>
    /// The gap element; the controller hides its sprite during play and shows it again when the
    /// puzzle is solved.
    /// </summary>
    public Level033Element last;
    public Level033ElementController controller;

    /// <summary>
    /// Current grid cell, which starts at the home cell, so the board starts solved until the
    /// shuffle.
    /// </summary>
    private int x;
    private int y;

    void Start()
    {
        if(star != null)
            star.Show();

        x = value % 3;
        y = value / 3;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (!controller.IsComplete)
        {
            // isMoving is shared through the controller, so only one tile moves at a time, shuffle
            // included.
            if (controller.isMoving || !IsMovable)
                return;

            controller.isMoving = true;

            if (!controller.isShuffling)
                AudioManager.Instance.PlaySound("Drop");

            Vector3 oldPos = last.transform.position;
            last.transform.position = transform.position;

            transform.DOMove(oldPos, controller.speed).OnComplete(() =>
            {
                controller.isMoving = false;

                // The grid cells are only swapped when the tween ends; isMoving blocks other taps
                // until then.
                int tempX = x;
                int tempY = y;

                x = last.x;
                y = last.y;

                last.x = tempX;
                last.y = tempY;

                controller.Check();
            });
        }
    }

    public bool IsMovable
    {
        get
        {
            // The tile and the gap must differ by exactly one in one axis and match in the other:
            // (1,1) next to a gap at (2,1) can move, but (0,0) with a gap at (1,1) cannot.
            return Mathf.Abs(x - last.x) == 1 && y == last.y || Mathf.Abs(y - last.y) == 1 && x == last.x;
        }
    }

    public bool IsCorrect
    {
        get
        {
            return x == value % 3 && y == value / 3;
        }
    }

    public void Deactivate()
    {
        if (star != null)
            star.Complete();
        GetComponent<Collider2D>().enabled = false;
    }
}
