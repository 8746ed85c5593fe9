using UnityEngine;
using DG.Tweening;

public class Level015Candles : TapBehaviour
{
	public SpriteRenderer[] candlesRend;
	public SpriteRenderer[] candlesRendOnMirror;
	public ParticleSystem[] candlesParticle;
	public SpriteRenderer[] rays;
	public Collider2D secretDoor;
    public TutorialStar starCandles;
    public TutorialStar starSecretHandler;
	private int candleId = 0;

    /// <summary>
    /// Each tap lights the next candle and its mirror image, if there is one. After the last
    /// candle's fade, the tap collider is disabled and the two rays stretch one after the other.
    /// Only then is the secret door enabled. HideRays dims every ray to 0.2 alpha.
    /// </summary>
    public override void OnTap(Vector2 tapPosition)
	{
		// Taps after the last candle do nothing.
		if (candleId < candlesRend.Length)
		{
			AudioManager.Instance.PlaySound("Fire");
			candlesParticle[candleId].Play();
			// Only the last candle's fade, which ends last, completes the candles.
			bool isLast = candleId == candlesRend.Length - 1;
			candlesRend[candleId].DOFade(1f, 0.5f).OnComplete(delegate
			{
				if (isLast)
				{
                    starCandles.Complete();
					GetComponent<Collider2D>().enabled = false;
					// Ray 0 stretches to 3.1, then ray 1 to 4, 0.2 s each, so rays needs at least
					// two entries.
					rays[0].transform.DOScaleX(3.1f, 0.2f).OnComplete(delegate
					{
						rays[1].transform.DOScaleX(4f, 0.2f).OnComplete(delegate
						{
                            starSecretHandler.Show();
                            secretDoor.enabled = true;
						});
					});
				}
			});
			// The mirror array may be shorter. Candles past its end get no reflection.
			if (candleId < candlesRendOnMirror.Length)
			{
				candlesRendOnMirror[candleId].DOFade(0.7f, 0.5f);
			}
			candleId++;
		}
	}

	public void HideRays()
	{
		for (int i = 0; i < rays.Length; i++)
		{
			rays[i].DOFade(0.2f, 1f);
		}
	}
}
