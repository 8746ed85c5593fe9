/*
 * Drives a crushing door that pauses 0.5 s at the top, drops in 0.3 s and rises over 2 s, for a
 * 2.8 s cycle. isUpside is true only during the top pause. Each drop fades out and removes every
 * object stacked in objects. BlockDoor, called by the knives, freezes the door and runs an 8 s
 * shake. Reset then restarts the cycle and raises onReset. moveCoroutine and shakeCoroutine record
 * which of the two loops is running.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Level046Door : MonoBehaviour
{
    public Transform gearLeftTop;
    public Transform gearLeftDown;
    public Transform gearRightTop;
    public Transform gearRightDown;
    public SpriteRenderer[] objects;
    public EngineEvent onDown = new EngineEvent();
    public EngineEvent onReset = new EngineEvent();
    public Coin coin;

    private const float upY = 2.5f;
    private const float downY = -0.2f;
    private const float upTime = 2f;
    private const float downTime = 0.3f;
    private const float pauseTime = 0.5f;
    private const float rotateBig = 89f;
    private const float rotateSmall = 179f;

    private Coroutine moveCoroutine;
    private Coroutine shakeCoroutine;
    /// <summary>
    /// isMoving is never cleared here, so DoorMove loops until stopped by BlockDoor.
    /// </summary>
    private bool isMoving = true;

    public bool isUpside { get; private set; }

    private void Start()
    {
        moveCoroutine = StartCoroutine(DoorMove());
        coin.ShowCoin();
    }

    private IEnumerator DoorMove()
    {
        AudioManager.Instance.PlaySound("Lever");
        while (isMoving)
        {
            // A knife can block the door only while this flag is true. Once the coroutine is
            // stopped during the pause, the flag stays true.
            isUpside = true;
            yield return new WaitForSeconds(pauseTime);
            isUpside = false;
            if (onDown != null) onDown.Execute();
            gearLeftTop.DORotate(new Vector3(0, 0, rotateBig), downTime);
            gearLeftDown.DORotate(new Vector3(0, 0, -rotateSmall), downTime);
            gearRightTop.DORotate(new Vector3(0, 0, -rotateBig), downTime);
            gearRightDown.DORotate(new Vector3(0, 0, rotateSmall), downTime);
            transform.DOMoveY(downY, downTime);
            if (objects.Length > 0)
            {
                AudioManager.Instance.PlaySound("WoodDrop");
                // Fades the last object and shrinks the array by one until it is empty, so each
                // stacked object is faded once.
                while (objects.Length > 0)
                {
                    objects[objects.Length - 1].DOFade(0, downTime);
                    System.Array.Resize(ref objects, objects.Length - 1);
                }
            }
            yield return new WaitForSeconds(downTime);
            AudioManager.Instance.PlaySound("AxeHit");
            gearLeftTop.DORotate(new Vector3(0, 0, 0), upTime);
            gearLeftDown.DORotate(new Vector3(0, 0, 0), upTime);
            gearRightTop.DORotate(new Vector3(0, 0, 0), upTime);
            gearRightDown.DORotate(new Vector3(0, 0, 0), upTime);
            transform.DOMoveY(upY, upTime);
            yield return new WaitForSeconds(upTime);
        }
        yield return null;
    }

    private IEnumerator DoorShake()
    {
        // Five passes of 1 s + 0.3 s + 0.3 s give 8 s of shaking before Reset.
        for (int i = 0; i < 5; i++)
        {
            AudioManager.Instance.PlaySound("Lever");
            yield return new WaitForSeconds(1f);
            gearLeftTop.DORotate(new Vector3(0, 0, 10), downTime);
            gearLeftDown.DORotate(new Vector3(0, 0, -20), downTime);
            gearRightTop.DORotate(new Vector3(0, 0, -10), downTime);
            gearRightDown.DORotate(new Vector3(0, 0, 20), downTime);
            transform.DOMoveY(2.1f, downTime);
            yield return new WaitForSeconds(downTime);
            gearLeftTop.DORotate(new Vector3(0, 0, 0), downTime);
            gearLeftDown.DORotate(new Vector3(0, 0, 0), downTime);
            gearRightTop.DORotate(new Vector3(0, 0, 0), downTime);
            gearRightDown.DORotate(new Vector3(0, 0, 0), downTime);
            transform.DOMoveY(upY, downTime);
            yield return new WaitForSeconds(downTime);
        }

        Reset();
        yield return null;
    }

    public void BlockDoor()
    {
        // Killing without completion freezes the door and gears where they are.
        transform.DOKill(false);
        gearLeftTop.transform.DOKill(false);
        gearLeftDown.transform.DOKill(false);
        gearRightTop.transform.DOKill(false);
        gearRightDown.transform.DOKill(false);

        if (shakeCoroutine != null)
        {
            StopCoroutine(shakeCoroutine);
            shakeCoroutine = null;
        }

        // A new shake starts only if the move cycle was running. A call during the shake only
        // stops that shake and leaves the door held in place.
        if (moveCoroutine != null)
        {
            StopCoroutine(moveCoroutine);
            shakeCoroutine = StartCoroutine(DoorShake());
            moveCoroutine = null;
        }
    }

    private void Reset()
    {
        // Called from inside DoorShake, so this stops the coroutine that is calling it.
        StopCoroutine(shakeCoroutine);
        shakeCoroutine = null;
        moveCoroutine = StartCoroutine(DoorMove());

        // onReset lets the knives release themselves once the shake ends.
        if (onReset != null) onReset.Execute();
    }
}
