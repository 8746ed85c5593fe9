using DG.Tweening;
using UnityEngine;

/// <summary>
/// The hint hand of the first levels: it taps a point, drags from one point to another or tilts,
/// over and over until Reset hides it.
/// </summary>
public class TutorialController : MonoBehaviour
{
	private const float moveTime = 1f;
	private const float pauseTime = 0.3f;

	public static TutorialController Instance { get; private set; }

	/// <summary>
	/// The hand sprite, inactive while no hint shows.
	/// </summary>
	public Transform hand;

	void Awake ()
	{
		Instance = this;
	}

	public void Tap (Vector2 position)
	{
		ShowHand (position);
		Press ();
	}

	public void Drag (Vector3 from, Vector3 to)
	{
		ShowHand (from);
		Move (from, to);
	}

	/// <summary>
	/// Rocks the hand from upright to angle degrees around z, where the hint sits.
	/// </summary>
	public void Till (float angle)
	{
		ShowHand (transform.position);
		Rock (angle);
	}

	/// <summary>
	/// Stops and hides the hint.
	/// </summary>
	public void Reset ()
	{
		hand.DOKill ();
		hand.localScale = Vector3.one;
		hand.rotation = Quaternion.identity;
		hand.gameObject.SetActive (false);
	}

	private void ShowHand (Vector3 position)
	{
		Reset ();
		hand.position = new Vector3 (position.x, position.y, hand.position.z);
		hand.gameObject.SetActive (true);
	}

	private void Press ()
	{
		hand.DOScale (0.8f, moveTime / 2f).OnComplete (() =>
		{
			hand.DOScale (1f, moveTime / 2f).OnComplete (Press);
		});
	}

	private void Move (Vector3 from, Vector3 to)
	{
		hand.position = new Vector3 (from.x, from.y, hand.position.z);
		hand.DOMove (new Vector3 (to.x, to.y, hand.position.z), moveTime).SetDelay (pauseTime).OnComplete (() =>
		{
			Move (from, to);
		});
	}

	private void Rock (float angle)
	{
		hand.DORotate (new Vector3 (0f, 0f, angle), moveTime).OnComplete (() =>
		{
			hand.DORotate (Vector3.zero, moveTime).OnComplete (() =>
			{
				Rock (angle);
			});
		});
	}
}
