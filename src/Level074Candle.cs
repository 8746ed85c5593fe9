/*
 * A candle that, on tap, raises its onTap event and flashes all its lights. It accepts taps again
 * once the flash ends, unless Deactivate has marked it complete.
 */
using DG.Tweening;
using UnityEngine;

public class Level074Candle : TapBehaviour
{
	public TutorialStar star;
	public Level074Light[] lights;
	public Level074CandleCount count;

	/// <summary>
	/// Set by Deactivate and checked when a flash ends, so a completed candle stays untappable.
	/// </summary>
	private bool isComplete;

	public EngineEvent onTap = new EngineEvent();

	private void Start()
	{
		if (star != null)
		{
			star.Show();
		}
	}

	public override void OnTap(Vector2 tapPosition)
	{
		// Kept off for the length of the flash so that taps can't stack.
		GetComponent<Collider2D>().enabled = false;

		if (onTap != null)
		{
			onTap.Execute();
		}
		Show().OnComplete(delegate
		{
			if (!isComplete)
			{
				GetComponent<Collider2D>().enabled = true;
			}
		});
	}

	/// <summary>
	/// Starts every light and returns the tween of lights[0] as the signal that the flash has
	/// ended; this works because all lights share the same timing. Needs at least one light.
	/// </summary>
	public Tweener Show()
	{
		for (int i = 1; i < lights.Length; i++)
		{
			lights[i].Show();
		}
		return lights[0].Show();
	}

	public void Deactivate()
	{
		if (star != null)
		{
			star.Complete();
		}
		GetComponent<Collider2D>().enabled = false;
		isComplete = true;
	}
}
