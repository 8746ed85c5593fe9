/*
 * Tapping the book slides it onto the instruction, makes it invisible and fades the instruction
 * in. Return reverses this and is called by Level055Instruction.
 */
using DG.Tweening;
using UnityEngine;

public class Level055Book : TapBehaviour
{

	public SpriteRenderer instruction;
	private Vector3 pos;

	private void Start()
	{
		// Return moves the book back to this saved start position.
		pos = transform.position;

	}

	public override void OnTap(Vector2 tapPosition)
	{
		AudioManager.Instance.PlaySound("Drop");
		GetComponent<Collider2D>().enabled = false;
		// Subtracting -0.02 on z places the book 0.02 further along z than the instruction.
		transform.DOMove(instruction.transform.position - new Vector3(0, 0, -0.02f), 0.3f)
				 .OnComplete(() =>
						 {
							 GetComponent<SpriteRenderer>().color = Color.clear;
						 });

		// The instruction becomes tappable only once fully shown.
		instruction.DOFade(1, 0.3f).OnComplete(() => instruction.GetComponent<Collider2D>().enabled = true);
	}

	public void Return()
	{
		instruction.DOFade(0, 0.3f).OnComplete(() =>
		{
			GetComponent<SpriteRenderer>().color = Color.white;
			transform.DOMove(pos, 0.3f).OnComplete(() => GetComponent<Collider2D>().enabled = true);
		});
	}
}
