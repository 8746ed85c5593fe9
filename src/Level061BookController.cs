/*
 * Lets the player pick two books and swap them. The first pick is stored and lit; the second
 * starts a half-second swap of positions and correctValue. After each swap, if every book's
 * correctValue equals its value, all books complete and the level ends.
 */
using UnityEngine;
using DG.Tweening;

public class Level061BookController : MonoBehaviour
{
	public LocationController controller;
	public Level061Book[] books;
	private Level061Book first;
	private Level061Book second;
	private bool isMoving;
	private Vector3 pos1;
	private Vector3 pos2;

	public void Select (Level061Book book)
	{
		// Taps during a swap, or on the book already picked, are ignored.
		if (isMoving || first == book)
			return;
		book.SetLight (true);
		if (first == null) {
			first = book;
			AudioManager.Instance.PlaySound ("Drop");
		} else {
			second = book;
			Swap ();
		}
	}

	private void Swap ()
	{
		isMoving = true;
		AudioManager.Instance.PlaySound ("Magic");
		first.SetLight (false);
		second.SetLight (false);
		pos1 = first.transform.position;
		pos2 = second.transform.position;

		first.transform.DOMove (pos2, .5f);
		second.transform.DOMove (pos1, .5f).OnComplete (() => {
			Level061BookSign sign = first.correctValue;
			first.correctValue = second.correctValue;
			second.correctValue = sign;
			first = null;
			second = null;
			Check ();
			isMoving = false;
		});
	}

	private void Check ()
	{
		for (int i = 0; i < books.Length; i++)
			if (books [i].correctValue != books [i].value)
				return;
		for (int i = 0; i < books.Length; i++)
			books [i].Complete ();
		controller.CompleteLevel ();
	}
}
