/*
 * Counts dragging as scrubbing and calls OnScrubbed once the accumulated progress reaches 1.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public abstract class ScrubBehaviour : MonoBehaviour, IBeginDragHandler, IDragHandler
{
	public float scrubSpeed = 1.0f;
	private Vector2 currentPosition;
	private float scrubProgress = 0.0f;
    public string scrubSound;
 
	public bool active = true;

	private void Awake()
	{
		scrubProgress = 0;
	}

	public void OnBeginDrag (PointerEventData eventData)
	{
		if (active)
		{
			currentPosition = eventData.position;
            if (scrubSound != null)
                AudioManager.Instance.PlaySound(scrubSound);
        }
	}
 
	public void OnDrag(PointerEventData eventData)
	{
        if (active) { 
		    if (Vector2.Distance(currentPosition, eventData.position) > 0.1f) {
			    // Each drag event that moved more than 0.1 adds scrubSpeed times the frame time;
			    // with speed 0.5 and 0.02 s frames, 100 such events complete it.
			    scrubProgress += scrubSpeed * Time.deltaTime;

			    if (scrubProgress >= 1.0f) {
				
				    // Clearing active first stops further progress, so OnScrubbed runs once.
				    active = false;
				    OnScrubbed();
			    }
		    }
		    currentPosition = eventData.position;
        }
	}

	// Implement this for specific scrubbing behaviour in child class
	public abstract void OnScrubbed();
}
