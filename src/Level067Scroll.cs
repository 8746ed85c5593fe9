/*
 * Star-tracing puzzle: the player drags across stars, and each pair of consecutive stars must be
 * joined by an unlit ray. Show opens the panel with only this scroll active and resets unfinished
 * progress. An invalid link or a pointer release clears all lit stars and rays; lighting every ray
 * completes the scroll, which hides the panel and raises onComplete after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;

public class Level067Scroll : MonoBehaviour, IPointerUpHandler, IDragHandler, IPointerDownHandler
{
	public GameObject gameScroll;
	public Level067Scroll[] scrolls;
	public Level067Star[] stars;
	public Level067Ray[] rays;
	public bool isComplete;

	private Level067Star prev;
	private Level067Star current;
	private Vector3 pos;
	private Level067Ray currentRay;
	private bool isPonterDown;

	private const float distance = .3f;
	private const float delay = 1f;

	public EngineEvent onComplete = new EngineEvent ();
	public EngineEvent onReset = new EngineEvent ();

	public void Show ()
	{
		gameScroll.SetActive (true);
		for (int i = 0; i < scrolls.Length; i++)
			scrolls [i].gameObject.SetActive (this == scrolls [i]);
		if (!isComplete)
			Reset ();
	}

	/// <summary>
	/// Rays are undirected, so either end order matches; null means the two stars are not joined.
	/// </summary>
	private Level067Ray GetRay (Level067Star a, Level067Star b)
	{
		for (int i = 0; i < rays.Length; i++) {
			if ((rays [i].start == a && rays [i].finish == b) || (rays [i].start == b && rays [i].finish == a))
				return rays [i];
		}
		return null;
	}

	private void Reset ()
	{	
		prev = null;
		current = null;
		for (int i = 0; i < rays.Length; i++)
			rays [i].SetLighneted (false);
		for (int i = 0; i < stars.Length; i++)
			stars [i].SetLighneted (false);
	}

	private void Complete ()
	{
		AudioManager.Instance.PlaySound ("Combine");
		isComplete = true;
		StartCoroutine (Delay ());
	}

	private IEnumerator Delay ()
	{
		yield return new WaitForSeconds (delay);
		gameScroll.SetActive (false);
		if (onComplete != null)
			onComplete.Execute ();
		yield return null;
	}

	#region IDragHandler implementation

	public void OnDrag (PointerEventData eventData)
	{
		if (!isComplete && isPonterDown) {
			// The last star touched becomes prev, so dragging through empty space keeps it as the
			// link origin; staying on one star makes prev equal current, so nothing repeats.
			if (current != null)
				prev = current;
			current = null;
			// The position comes from Input.mousePosition, not eventData.
			pos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			for (int i = 0; i < stars.Length; i++) {
				// A star counts as touched within .3 world units, and the first match in array
				// order wins.
				if (Vector2.Distance (stars [i].transform.position, pos) <= distance) {
					current = stars [i];
					break;
				}
			}
			if (current != null && prev != current) {
				current.SetLighneted (true);
				if (prev != null) {
					currentRay = GetRay (prev, current);
					// Jumping to an unjoined star or retracing a lit ray resets the whole trace.
					if (currentRay == null || currentRay.isPassed) {
						AudioManager.Instance.PlaySound ("Error");
						Reset ();
					} else {
						currentRay.SetLighneted (true);
						for (int i = 0; i < rays.Length; i++) {
							// Returns while any ray is unlit; with 3 of 4 rays lit, the scroll
							// does not complete.
							if (!rays [i].isPassed)
								return;
						}
						Complete ();
					}
				}
			}
		}
	}

	#endregion

	#region IPointerDownHandler implementation

	public void OnPointerDown (PointerEventData eventData)
	{
		isPonterDown = true;
	}

	#endregion

	#region IPointerUpHandler implementation

	public void OnPointerUp (PointerEventData eventData)
	{
		isPonterDown = false;
		if (!isComplete)
			Reset ();
	}

	#endregion
}
