using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Raises the event for the direction of a swipe that starts on this object: the longer of its
/// x and y movement decides. Swipes shorter than 0.2 world units are ignored.
/// </summary>
public class Slide : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	private const float minSlideDistance = 0.2f;

	public EngineEvent onLeftSlide = new EngineEvent ();
	public EngineEvent onRightSlide = new EngineEvent ();
	public EngineEvent onTopSlide = new EngineEvent ();
	public EngineEvent onDownSlide = new EngineEvent ();

	private Vector3 beginPosition;

	public void OnBeginDrag (PointerEventData eventData)
	{
		beginPosition = Camera.main.ScreenToWorldPoint (eventData.position);
	}

	/// <summary>
	/// Empty; it makes the event system send the drag to this object.
	/// </summary>
	public void OnDrag (PointerEventData eventData)
	{
	}

	public void OnEndDrag (PointerEventData eventData)
	{
		Vector3 swipe = Camera.main.ScreenToWorldPoint (eventData.position) - beginPosition;

		if (Mathf.Abs (swipe.x) < minSlideDistance && Mathf.Abs (swipe.y) < minSlideDistance)
		{
			return;
		}

		if (Mathf.Abs (swipe.x) > Mathf.Abs (swipe.y))
		{
			if (swipe.x < 0f)
			{
				onLeftSlide.Execute ();
			}
			else
			{
				onRightSlide.Execute ();
			}
		}
		else if (swipe.y > 0f)
		{
			onTopSlide.Execute ();
		}
		else
		{
			onDownSlide.Execute ();
		}
	}
}
