/*
 * Moves an object along one local axis as the pointer drags it from its start toward dragTo, and
 * snaps it there once it comes within limit. Drag events only push it further toward dragTo, never
 * back. After snapping, the complete event fires and, if set, the collider and component are
 * disabled. A release that leaves the object near its start makes it shake instead.
 */
using DG.Tweening;
using System.Diagnostics.Contracts;
using UnityEngine;
using UnityEngine.EventSystems;

public class Drag : MonoBehaviour, IDragHandler, IBeginDragHandler, IPointerUpHandler, IPointerDownHandler {

	public float dragTo;

	public float limit;

	private Vector3 initialPosition;

	private Vector3 touchPosition;

	private Vector3 targetPosition;

	public DragAxis dragAxis;

	protected bool isComplete;

	public EngineEvent onComplete;

	public EngineEvent onDrag;

	public EngineEvent onBeginDrag;

	public bool isDisableOnComplete;

	private Vector2 startPos;

	void OnEnable () {
		onComplete = new EngineEvent();
		onDrag = new EngineEvent();
		onBeginDrag = new EngineEvent();
	}

	private void Awake()
	{
		isComplete = false;
	}

	public virtual void Start()
	{
		// The start is taken once, so every later drag is bounded by the original position, not
		// the last one.
		startPos = transform.localPosition;
		targetPosition = new Vector3();
	}

	private void OnComplete()
	{
		if (isDisableOnComplete) {
			// The collider is switched off before the event runs, so no further pointer hits reach
			// this object.
			GetComponent<Collider2D> ().enabled = false;
			if (onComplete != null) {
				onComplete.Execute ();
			}
			this.enabled = false;
		} else if (onComplete != null) {
			onComplete.Execute ();
		}
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		if (!isComplete) {
			if (onBeginDrag != null) {
				onBeginDrag.Execute ();
			}
			// The pointer start is kept in world space; OnDrag adds the pointer's world movement
			// since this point to initialPosition.
			touchPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			initialPosition = transform.localPosition;
            AudioManager.Instance.PlaySound("DragWood");
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (!isComplete) {
			if (dragAxis.Equals (DragAxis.Y)) {
				targetPosition.Set (
					initialPosition.x,
					initialPosition.y + (Camera.main.ScreenToWorldPoint (Input.mousePosition).y - touchPosition.y),
					initialPosition.z);
				// Case where dragTo lies above the start: the object moves only while between
				// them, and only when the new target is further up.
				if (transform.localPosition.y < dragTo && transform.localPosition.y >= startPos.y) {
					if (targetPosition.y > transform.localPosition.y) {
						transform.localPosition = targetPosition;
						if (startPos.y < dragTo) {
							// Example: start 0, dragTo 2, limit 0.3; once y reaches 1.7 the drag
							// locks and a 0.5 s elastic tween finishes the move to 2.
							if (transform.localPosition.y >= dragTo - limit) {
								isComplete = true;
								transform.DOLocalMoveY (dragTo, 0.5f).OnComplete (()=>{
									OnComplete();
								}).SetEase(Ease.OutElastic);
							}
							if (onDrag != null) {
								onDrag.Execute ();
							}
						}

					} 
				}

				// Mirror case for a dragTo below the start: only downward moves are applied, and
				// completion triggers within limit above dragTo.
				if (transform.localPosition.y > dragTo && transform.localPosition.y <= startPos.y) {
					if (targetPosition.y < transform.localPosition.y) {
						transform.localPosition = targetPosition;
						if (startPos.y > dragTo) {
							if (transform.localPosition.y <= dragTo + limit) {
								isComplete = true;
								transform.DOLocalMoveY (dragTo, 0.5f).OnComplete (()=>{
									OnComplete();
								}).SetEase(Ease.OutElastic);
							}
							if (onDrag != null) {
								onDrag.Execute ();
							}
						}
					} 
				}


			} else if (dragAxis.Equals (DragAxis.X)) {
				targetPosition.Set (
					initialPosition.x + (Camera.main.ScreenToWorldPoint (Input.mousePosition).x - touchPosition.x),
					initialPosition.y,
					initialPosition.z);

				if (transform.localPosition.x < dragTo && transform.localPosition.x >= startPos.x) {
					if (targetPosition.x > transform.localPosition.x) {
						transform.localPosition = targetPosition;
						if (startPos.x < dragTo) {
							if (transform.localPosition.x >= dragTo - limit) {
								isComplete = true;
								transform.DOLocalMoveX (dragTo, 0.5f).OnComplete (()=>{
									OnComplete();
								}).SetEase(Ease.OutElastic);
							}
							if (onDrag != null) {
								onDrag.Execute ();
							}
						}
					} 
				}

				if (transform.localPosition.x > dragTo && transform.localPosition.x <= startPos.x) {
					if (targetPosition.x < transform.localPosition.x) {
						transform.localPosition = targetPosition;
						if (startPos.x > dragTo) {
							if (transform.localPosition.x <= dragTo + limit) {
								isComplete = true;
								transform.DOLocalMoveX (dragTo, 0.5f).OnComplete (()=>{
									OnComplete();
								}).SetEase(Ease.OutElastic);
							}
							if (onDrag != null) {
								onDrag.Execute ();
							}
						}
					} 
				}
			}
		}
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		// Only x and y are compared; a release within 0.05 of the start finishes running tweens,
		// then plays a scale shake.
		if (Vector2.Distance (startPos, transform.localPosition) < 0.05f) {
			transform.DOKill (true);
			transform.DOShakeScale (0.2f, 0.1f, 10, 90, true);
		}
	}

	public void OnPointerDown(PointerEventData eventData)
	{

	}
}
