/*
 * Tapping the shown instruction turns off its collider and has the book return, reversing
 * Level055Book's tap.
 */
using DG.Tweening;
using UnityEngine;

public class Level055Instruction : TapBehaviour
{

	public Level055Book book;

	public override void OnTap(Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound("Drop");
		GetComponent<Collider2D>().enabled = false;
		book.Return();
	}
}
