/*
 * Show reveals the opened instruction and turns on the crow. Tapping the instruction fades it out
 * and then returns the book.
 */
using UnityEngine;
using DG.Tweening;

public class Level078Instruction : TapBehaviour
{
	public Level078Book book;
	public Level078Crow crow;
	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;
		// book.Return runs only after the fade ends, so the book reappears once the instruction is
		// gone.
		GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(book.Return);
	}

	public void Show()
	{
		GetComponent<Collider2D>().enabled = true;
		crow.enabled = true;
		GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
	}
}
