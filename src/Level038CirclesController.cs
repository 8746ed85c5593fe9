/*
 * Advances the lock one ring at a time. Open marks the current ring opened and snaps all rings and
 * the lockpick to a target angle, then moves the lockpick to that ring's lockpickPos. For all but
 * the last ring it re-enables rings afterwards; for the last it fades the parts and completes the
 * level.
 */
using DG.Tweening;
using UnityEngine;

public class Level038CirclesController : MonoBehaviour
{
    public LocationController controller;
    public Level038Circle[] circles;
    public Transform lockpick;
    public Transform lockpickMove;
    public SpriteRenderer[] parts;

    private byte current;

    public void Open()
    {
        if (current < circles.Length - 1)
        {
            PlayAnimation(circles[current].nextAngle).OnComplete(() =>
            {
                // This callback runs after current++, so opening ring 0 enables rings 0 and 1.
                for (int i = 0; i <= current; i++)
                {
                    circles[i].isEnabled = true;
                }
            });
        }
        else
        {
            PlayAnimation(0).OnComplete(() =>
            {
                AudioManager.Instance.PlaySound("Unlock");
                for (int i = 0; i < parts.Length; i++)
                {
                    parts[i].DOFade(0, 0.3f);
                }

                controller.CompleteLevel();
            });
        }

        current++;
    }

    private Tweener PlayAnimation(float angle)
    {
        circles[current].isOpened = true;
            
        AudioManager.Instance.PlaySound("Lever");
        for (int i = 0; i < circles.Length; i++)
        {
            // Zeroing the timer makes each ring re-read tilt on its first frame after re-enabling.
            circles[i].timer = 0;
            circles[i].Rotate(angle, 0.3f);
            circles[i].isEnabled = false;
        }
                    
        RotateLockpick(angle, 0.3f);
        // The move waits 0.3 s for the rotation, so the returned tween ends about 0.6 s after
        // Open.
        return lockpickMove.DOLocalMoveY(circles[current].lockpickPos, 0.3f).SetDelay(0.3f);
    }

    public void RotateLockpick(float angle, float time)
    {
        lockpick.DOKill();
        lockpick.DORotate(new Vector3(0, 0, angle), time);
    }
}
