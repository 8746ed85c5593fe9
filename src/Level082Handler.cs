/*
 * A turnable piece that, once used on its target, snaps into place; the player then turns it by
 * dragging around its centre. Clockwise motion adds to passedAngle and counter-clockwise motion
 * takes it back down to no less than zero. The door rises with that total until one full turn
 * completes the level. OnPointerDown records the start angle that the first drag step is measured
 * against.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

public class Level082Handler : MonoBehaviour, IPointerDownHandler, IDragHandler
{
    private Entity entity;
    private bool isPlaced = false;
    private bool isPressed = false;
    private bool isComplete = false;

    private float angle;
    private float passedAngle;

    private const float required = 360;

    public LocationController controller;

    public Transform door;

    public TutorialStar star;

    // Use this for initialization
    void Start ()
    {

        star.Show();

        entity = GetComponent<Entity>();

        entity.minDistanceToUse = 1.5f;
        entity.IsDestroy = false;
        // On use, the Entity is disabled so it can't be used again, and the object is parented to
        // the target and moved 0.01 in front of it; isPlaced then opens the pointer handling.
        entity.onUse.AddAction(()=> 
        {
            GetComponent<Entity>().enabled = false;
            AudioManager.Instance.PlaySound("Lever");

            transform.SetParent(entity.usedObj);

            transform.DOMove(entity.usedObj.position + new Vector3(0, 0, -0.01f), 0.3f);

            isPlaced = true;
        });


    }

    Vector2 pos;
    Vector2 direction;
    float pointerAngle;

    public void OnDrag(PointerEventData eventData)
    {
        if (isPlaced && !isComplete)
        {
            pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            direction = (pos - (Vector2)transform.position).normalized;

            // The angle from straight up, in degrees, is made negative on the right side, so it
            // runs from -180 to 180 and grows counter-clockwise.
            pointerAngle = Mathf.Acos(Vector2.Dot(direction, Vector2.up)) * Mathf.Rad2Deg;
            pointerAngle *= direction.x > 0 ? -1 : 1;

            // Steps of 90 degrees or more are skipped, which ignores the jump across the bottom
            // (e.g. -179 to 179); a move from 10 to -5 adds 15.
            passedAngle -= Mathf.Abs(pointerAngle - angle) < 90 ? pointerAngle - angle : 0;

            if (passedAngle < 0)
            {
                passedAngle = 0;
                angle = pointerAngle;
                return;
            }

            transform.eulerAngles = new Vector3(0, 0, -passedAngle);
            angle = pointerAngle;


            // The door rises with the turn: at 360 degrees its y is 0.92 + 2.4 = 3.32.
            door.transform.position = new Vector3(-0.32f, 0.92f + 0.00666666666f * passedAngle, -0.01f);

            if (passedAngle >= required)
            {
                passedAngle = 0;
                AudioManager.Instance.PlaySound("Lever");
                isComplete = true;
                GetComponent<Collider2D>().enabled = false;
                controller.CompleteLevel();
            }
        }
        
    }


    public void OnPointerDown(PointerEventData eventData)
    {
        if(isPlaced && !isPressed && !isComplete)
        {
            pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            direction = (pos - (Vector2)transform.position).normalized;

            angle = Mathf.Acos(Vector2.Dot(direction, Vector2.up)) * Mathf.Rad2Deg;
            angle *= direction.x > 0 ? -1 : 1;

            star.Complete();
            isPressed = true;
            AudioManager.Instance.PlaySound("Tap");
            transform.DOShakeScale(0.2f, 0.1f).OnComplete(()=> 
            {
                isPressed = false;
            });
        }
    }
}
