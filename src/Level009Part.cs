/*
 * Lets a part be dragged along x only, clamped to ±1.59. On release it snaps to -1.59, 0 or 1.59
 * and asks the controller to recheck every part. Only a part left at +1.59 (LEFT) counts as valid.
 * HideLine locks the part and fades its line once the puzzle is done.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

public class Level009Part : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	public enum PartState { LEFT, CENTER, RIGHT }

	public Transform wrapper;
	public PartState partState;
	public SpriteRenderer line;
	public Level009PartsController controller;
	public TutorialStar star;
	private Vector3 initialPosition;
	private Vector3 touchPosition;
	private Vector3 targetPosition = default(Vector3);

	private void Start()
	{
		star.Show();
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// Records the pointer's world position and the wrapper's start, so the drag moves the
		// wrapper by the pointer's delta instead of jumping to the pointer.
		touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		initialPosition = wrapper.localPosition;
		AudioManager.Instance.PlaySound("MenuClick");
	}

	public void OnDrag(PointerEventData eventData)
	{
		targetPosition.Set(initialPosition.x + (Camera.main.ScreenToWorldPoint(Input.mousePosition).x - touchPosition.x), initialPosition.y, initialPosition.z);
		wrapper.localPosition = targetPosition;
		// Clamps the position. For example, a drag that would reach x 2.0 is set to 1.59.
		if (wrapper.localPosition.x > 1.59f)
		{
			wrapper.localPosition = new Vector3(1.59f, initialPosition.y, initialPosition.z);
		}
		else if(wrapper.localPosition.x < -1.59f)
		{
			wrapper.localPosition = new Vector3(-1.59f, initialPosition.y, initialPosition.z);
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		// Stops a snap tween still running from an earlier release.
		wrapper.DOKill();
		// Negative x maps to RIGHT and positive x to LEFT. For example, releasing at 0.9 snaps to
		// 1.59 and sets LEFT. The state is set before the tween finishes.
		if (wrapper.localPosition.x < -0.75f)
		{
			wrapper.DOLocalMoveX(-1.59f, 0.5f, false);
			partState = PartState.RIGHT;
		}
		else if(wrapper.localPosition.x > 0.75f)
		{
			wrapper.DOLocalMoveX(1.59f, 0.5f, false);
			partState = PartState.LEFT;
		}
		else
		{
			wrapper.DOLocalMoveX(0f, 0.5f, false);
			partState = PartState.CENTER;
		}
		controller.CheckParts();
	}

	public bool IsValid()
	{
		if (partState.Equals(PartState.LEFT))
		{
			return true;
		}
		return false;
	}

	public void HideLine()
	{
		star.Complete();
		// The disabled collider stops further drags. The line fades only after a 1 s delay.
		GetComponent<Collider2D>().enabled = false;
		line.DOFade(0f, 0.8f).SetDelay(1f);
	}
}
