/*
 * Tapping the handle swings the knight's hand back, then after the handle's scale tween the door
 * shakes, slides up and the level completes.
 */
using UnityEngine;
using DG.Tweening;

public class Level018Handler : TapBehaviour
{
    public Transform door;
    public LocationController controller;
    public Level018Knight knight;

    public override void OnTap(Vector2 tapPosition)
    {
        // Disabled first so repeated taps cannot replay the sequence.
        GetComponent<Collider2D>().enabled = false;
        knight.MoveHand(false);
        AudioManager.Instance.PlaySound("AxeHit");
        transform.DOScaleY(1, 0.2f).OnComplete(()=>
        {
            door.DOShakePosition(0.2f, new Vector3(0.1f, 0, 0)).OnComplete(() =>
            {
                door.DOLocalMoveY(3.5f, 1).SetEase(Ease.InOutExpo);
                controller.CompleteLevel();
            });
        });
    }
}
