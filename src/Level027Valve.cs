/*
 * Drives a valve that the player turns by dragging, in stages. Each press starts one stage. The
 * drag turns the valve to follow the pointer's angle around its centre and adds the signed turn to
 * passedAngle. When that turn reaches angles[current], the stage ends and rotation stops until the
 * next press. After the last stage the collider is turned off and the level completes.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Level027Valve : MonoBehaviour, IPointerDownHandler, IDragHandler {

    public TutorialStar star;
    public LocationController controller;

    /// <summary>
    /// Target turn in degrees for each stage. A positive entry needs a clockwise turn, a negative
    /// one a counter-clockwise turn, and a zero entry never meets either test.
    /// </summary>
    public float[] angles;

    /// <summary>
    /// Index of the current stage.
    /// </summary>
    private byte current;
    /// <summary>
    /// True only while the 0.2 second press shake is running, which blocks a new press.
    /// </summary>
    private bool isPressed;
    private bool isComplete;
    /// <summary>
    /// Set by a press and cleared when a stage ends, so each stage needs its own press.
    /// </summary>
    private bool isRotating;

    /// <summary>
    /// Pointer angle from the previous event, used to work out the change on each drag.
    /// </summary>
    private float angle;
    private float passedAngle;
    private float pointerAngle;

    private Vector2 pos;
    private Vector2 direction;

    private void Start()
    {
        star.Show();
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (isRotating && !isComplete)
        {
            pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            direction = (pos - (Vector2)transform.position).normalized;
            // The angle is measured from straight up, from 0 to 180, and negated when the pointer
            // is to the right: right gives -90, left gives +90, and straight down gives +180.
            pointerAngle = Mathf.Acos(Vector2.Dot(direction, Vector2.up)) * Mathf.Rad2Deg * (direction.x > 0 ? -1 : 1);

            transform.Rotate(0, 0, pointerAngle - angle);
            // Steps of 90° or more are ignored, which skips the jump from +180 to -180 straight
            // below the centre. A clockwise drag lowers pointerAngle, so passedAngle rises.
            passedAngle -= Mathf.Abs(pointerAngle - angle) < 90f ? pointerAngle - angle : 0;
            angle = pointerAngle;

            // && binds tighter than ||, so the stage ends when a positive target is reached from
            // below or a negative target from above.
            if (passedAngle >= angles[current] && angles[current] > 0 || passedAngle <= angles[current] && angles[current] < 0)
            {
                // Cleared so the next stage counts its turn from zero.
                passedAngle = 0;
                isRotating = false;
                AudioManager.Instance.PlaySound("Lever");
                // Pre-increment: the stage index moves on first and is then compared with the
                // number of stages.
                if (++current == angles.Length){
                    isComplete = true;
                    GetComponent<Collider2D>().enabled = false;
                    controller.CompleteLevel();
                }
            }   
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (!isPressed && !isComplete)
        {
            pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            direction = (pos - (Vector2)transform.position).normalized;
            // Records the pointer angle at the press, so the first drag change is measured from
            // the press point.
            angle = Mathf.Acos(Vector2.Dot(direction, Vector2.up)) * Mathf.Rad2Deg * (direction.x > 0 ? -1 : 1);
            star.Complete();
            isRotating = isPressed = true;

            AudioManager.Instance.PlaySound("Tap");
            transform.DOShakeScale(0.2f, 0.1f, 10, 90, true).OnComplete(delegate
            {
                isPressed = false;
            });
        }
    }
}
