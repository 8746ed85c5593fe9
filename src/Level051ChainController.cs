/*
 * Runs the handle-sequence puzzle: each handle's tap calls Move, which compares that handle's side
 * with the next entry of sequence. A match raises the door a step, turns that side's gears and
 * lowers the handle. A mismatch resets progress, handles, door and gears. IsMovable stays false
 * while these tweens run, and handles ignore taps until it is true again.
 */
using DG.Tweening;
using UnityEngine;

public class Level051ChainController : MonoBehaviour
{
    public Level051Handle[] handles;
    public LocationController controller;
    public Level051ChainPosition[] sequence;

    public Transform door;
    public Transform leftBigGear;
    public Transform leftSmallGear;
    public Transform rightBigGear;
    public Transform rightSmallGear;

    private byte current;
    private float doorY;

    public bool IsMovable { get; private set; }

    private void Start()
    {
        for (var i = 0; i < handles.Length; i++)
        {
            // The copy gives each closure its own index; capturing i directly would leave every
            // handler with the value i has after the loop.
            var j = i;
            handles[i].onTap.AddAction(() =>
            {
                Move(handles[j]);
            });
        }

        doorY = door.position.y;
        IsMovable = true;
    }

    private void Move(Level051Handle handle)
    {
        IsMovable = false;
        
        if (handle.position != sequence[current])
        {
            AudioManager.Instance.PlaySound("Error");
            
            current = 0;

            for (var i = 0; i < handles.Length; i++)
            {
                handles[i].Reset();
            }

            door.DOMoveY(doorY, 0.3f).OnComplete(() =>
            {
                IsMovable = true;
            });
            
            leftBigGear.DORotate(Vector3.zero, 0.3f);
            leftSmallGear.DORotate(Vector3.zero, 0.3f);
            rightBigGear.DORotate(Vector3.zero, 0.3f);
            rightSmallGear.DORotate(Vector3.zero, 0.3f);
        }
        else
        {
            // The door moves up from where it is now, so after three correct taps it sits 1.29
            // units above the y recorded in Start. A mismatch tweens it back to that y.
            door.DOMoveY(door.position.y + 0.43f, 0.3f);

            if (handle.position == Level051ChainPosition.Left)
            {
                leftBigGear.DORotate(new Vector3(0, 0, 29), 0.3f, RotateMode.LocalAxisAdd);
                leftSmallGear.DORotate(new Vector3(0, 0, -58), 0.3f, RotateMode.LocalAxisAdd);
            }
            else
            {
                rightBigGear.DORotate(new Vector3(0, 0, -29), 0.3f, RotateMode.LocalAxisAdd);
                rightSmallGear.DORotate(new Vector3(0, 0, 58), 0.3f, RotateMode.LocalAxisAdd);
            }
            
            handle.transform.parent.DOLocalMoveY(handle.transform.parent.localPosition.y - 0.3f, 0.3f).OnComplete(() =>
            {
                IsMovable = true;

                // Example: with three entries, the third correct tap raises current to 3, so every
                // handle is deactivated and the level completes.
                if (++current >= sequence.Length)
                {
                    for (var i = 0; i < handles.Length; i++)
                    {
                        handles[i].Deactivate();
                    }

                    controller.CompleteLevel();
                }
            });
        }
    }
}
