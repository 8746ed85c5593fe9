using UnityEngine;
using System.Collections;
using DG.Tweening;

/// <summary>
/// A draggable mop. While it is within 0.5 of the dirt, each drag event fades the dirt. Once the
/// dirt's alpha is 0.3 or less, the next drag event hides the mop and enables the candles.
/// RemoveWeb fades the web and turns off its collider.
/// </summary>
public class Level015Mop : FreeDrag
{
	public SpriteRenderer dirt;
	public SpriteRenderer web;
	public Collider2D candles;
	public TutorialStar starMop;
	public TutorialStar starDirt;
	public TutorialStar starCandles;
	private SpriteRenderer dirtRend;
	private Vector3 startPos;
	private bool isMakeSound;

	private void Start()
	{
		startPos = transform.localPosition;
		dirtRend = dirt.GetComponent<SpriteRenderer>();
		onDrag.AddAction(OnDrag);
		onEndDrag.AddAction(OnEndDrag);
        starDirt.Show();
        starMop.Show();
	}

	private void OnDrag()
	{
		if (dirtRend.color.a > 0.3f)
		{
			if (Vector2.Distance(dirt.transform.position, transform.position) < 0.5f)
			{
				// Lowers alpha by the frame time and resets the colour to white. At 60 fps, about
				// 42 drag events take alpha from 1 down to 0.3.
				dirtRend.color = new Color(1f, 1f, 1f, dirtRend.color.a - Time.deltaTime);
				// isMakeSound stays set for the coroutine's 0.5 s, so the cleaning sound plays at
				// most once per half second.
				if (!isMakeSound)
				{
					isMakeSound = true;
					StartCoroutine(MakeSound());
				}
			}
		}
		else
		{
			// Reached on the first drag event after alpha falls to 0.3 or below, wherever the mop
			// is.
			isComplete = true;
			gameObject.SetActive(false);
			AudioManager.Instance.PlaySound("Magic");
			dirtRend.DOFade(0.3f, 0.3f);
            candles.enabled = true;
            starDirt.Complete();
            starMop.Complete();
            starCandles.Show();
		}
	}
	
	private void OnEndDrag()
	{
		// A completed mop is already inactive, so it is not sent back.
		if (!isComplete)
		{
			transform.DOLocalMove(startPos, 0.3f, false);
		}
	}

	public void RemoveWeb()
	{
		AudioManager.Instance.PlaySound("AxeHit");
		web.DOFade(0f, 0.4f);
		web.GetComponent<Collider2D>().enabled = false;
	}

	private IEnumerator MakeSound()
	{
		AudioManager.Instance.PlaySound("Cleaning");
		yield return new WaitForSeconds(0.5f);
		isMakeSound = false;
	}
}
