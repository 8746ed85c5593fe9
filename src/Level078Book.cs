/*
 * A book that Activate makes tappable and shows together with a coin. A tap moves the book onto
 * the opened instruction and fades it out. Return, which runs when the instruction is dismissed,
 * fades the book back in, moves it to where it started and makes it tappable again.
 */
using DG.Tweening;
using UnityEngine;

public class Level078Book : TapBehaviour
{
	public TutorialStar star;
	public Sprite book;
	public Sprite hiden;
	public Level078Instruction opened;
	public Coin coin;

	/// <summary>
	/// Recorded in Start so that Return knows where to go.
	/// </summary>
	private Vector3 startPos;
	private SpriteRenderer rend;

	private void Start()
	{
		startPos = transform.position;
		rend = GetComponent<SpriteRenderer>();
	}

	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;
		star.Complete();
		// The sprite switches to book while the book moves and to hiden once it is back.
		rend.sprite = book;

		transform.DOMove(opened.transform.position, 0.4f).OnComplete(delegate
		{
			opened.Show();
			rend.DOFade(0, 0.3f);
		});
	}

	public void Activate()
	{
		rend.DOFade(1, 0.3f);
		GetComponent<Collider2D>().enabled = true;
		transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f)).OnComplete(delegate
		{
			AudioManager.Instance.PlaySound("Magic");
			star.Show();
			coin.ShowCoin();
		});
	}

	public void Return()
	{
		rend.DOFade(1, 0.3f).OnComplete(delegate
		{
			transform.DOMove(startPos, 0.4f).OnComplete(delegate
			{
				AudioManager.Instance.PlaySound("Drop");
				GetComponent<Collider2D>().enabled = true;
				rend.sprite = hiden;
			});
		});
	}
}
