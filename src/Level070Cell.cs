/*
 * A knight-puzzle board square with fixed coordinates. A tap passes those coordinates and its
 * world position to the controller. The controller's onShow event turns on the collider and
 * onComplete turns it off, so the handlers must be subscribed in Start before the board is
 * revealed.
 */
using UnityEngine;

public class Level070Cell : TapBehaviour
{
    public byte x;
    public byte y;
    public Level070CellsController controller;
    
    private void Start()
    {
        controller.onComplete.AddAction(delegate
        {
            GetComponent<Collider2D>().enabled = false;
        });
        controller.onShow.AddAction(delegate
        {
            GetComponent<Collider2D>().enabled = true;
        });
    }

    public override void OnTap(Vector2 tapPosition)
    {
        controller.Move(x, y, transform.position);
    }
}
