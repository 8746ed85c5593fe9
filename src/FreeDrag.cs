using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Follows the pointer while dragged, keeping its z. A tap without a drag raises onClick.
/// </summary>
public class FreeDrag : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	/// <summary>
	/// Once set, drags are ignored.
	/// </summary>
	public bool isComplete;

	public EngineEvent onClick = new EngineEvent ();
	public EngineEvent onBeginDrag = new EngineEvent ();
	public EngineEvent onDrag = new EngineEvent ();
	public EngineEvent onEndDrag = new EngineEvent ();

	private Vector3 dragOffset;
	private bool isDragging;

	public void OnPointerClick (PointerEventData eventData)
	{
		onClick.Execute ();
	}

	public void OnBeginDrag (PointerEventData eventData)
	{
		if (isComplete)
		{
			return;
		}

		isDragging = true;
		dragOffset = transform.position - PointerPosition (eventData);
		onBeginDrag.Execute ();
	}

	/// <summary>
	/// Moves first, then raises onDrag; z stays as it is, so a handler may lift the object.
	/// </summary>
	public void OnDrag (PointerEventData eventData)
	{
		if (!isDragging || isComplete)
		{
			return;
		}

		Vector3 position = PointerPosition (eventData) + dragOffset;
		position.z = transform.position.z;
		transform.position = position;
		onDrag.Execute ();
	}

	public void OnEndDrag (PointerEventData eventData)
	{
		if (!isDragging)
		{
			return;
		}

		isDragging = false;

		if (!isComplete)
		{
			onEndDrag.Execute ();
		}
	}

	private Vector3 PointerPosition (PointerEventData eventData)
	{
		return Camera.main.ScreenToWorldPoint (eventData.position);
	}
}
