/*
 * Checks candle taps against rightSequence and plays a hint from the mirror. Each candle tap
 * compares that candle's count with the next expected entry. A match advances the position, a miss
 * starts over from zero, and reaching the end deactivates all candles and completes the level.
 * Tapping the mirror flashes the mirror candles in sequence order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level074Mirror : TapBehaviour
{
	public LocationController controller;
	public TutorialStar star;
	public Level074Candle[] mirrorCandles;
	public Level074Candle[] candles;
	public Level074CandleCount[] rightSequence;

	/// <summary>
	/// Index of the next expected entry in rightSequence.
	/// </summary>
	private byte count;

	private void Start()
	{
		star.Show();

		for (byte i = 0; i < candles.Length; i++)
		{
			// Copied so that each closure keeps its own index rather than the shared loop
			// variable.
			byte candleIndex = i;
			candles[i].onTap.AddAction(delegate
			{
				if (candles[candleIndex].count == rightSequence[count])
				{
					AudioManager.Instance.PlaySound("Fire");
					count++;
				}
				else
				{
					AudioManager.Instance.PlaySound("Error");
					// A miss resets the position without counting the tapped candle as a new first
					// step. For example, with the sequence A, B, C, tapping A and then C means A
					// must be tapped again to restart.
					count = 0;
				}

				if (count == rightSequence.Length)
				{
					Complete();
				}
			});
		}
	}

	public override void OnTap(Vector2 tapPosition)
	{
		GetComponent<Collider2D>().enabled = false;

		AudioManager.Instance.PlaySound("Magic");

		StartCoroutine(ShowHint());
	}

	private IEnumerator ShowHint()
	{
		yield return new WaitForSeconds(1f);
		for (int i = 0; i < rightSequence.Length; i++)
		{
			// The hint starts after one second and flashes one candle every half second. Each
			// entry, cast to byte, indexes mirrorCandles, so that array must be ordered by those
			// values.
			mirrorCandles[(byte)rightSequence[i]].Show();
			yield return new WaitForSeconds(0.5f);
		}
		// The mirror can be tapped again only after the whole hint has played.
		GetComponent<Collider2D>().enabled = true;
		yield return null;
	}

	private void Complete()
	{
		GetComponent<Collider2D>().enabled = false;
		for (byte i = 0; i < candles.Length; i++)
		{
			candles[i].Deactivate();
		}
		controller.CompleteLevel();
	}
}
