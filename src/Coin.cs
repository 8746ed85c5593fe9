using DG.Tweening;
using UnityEngine;

/// <summary>
/// A level's hidden coin. It starts transparent with its collider off; ShowCoin fades it in unless
/// the level's coin was already collected, and a tap hides it and opens the coin window, which
/// adds the coins.
/// </summary>
public class Coin : TapBehaviour
{
	private const float fadeTime = 0.3f;

	public void ShowCoin ()
	{
		int level = GameManager.Instance.currentLocationController.GetLevelID ();
		if (PreferencesManager.Instance.GetCoinState (level))
		{
			return;
		}

		GetComponent<Collider2D> ().enabled = true;
		GetComponent<SpriteRenderer> ().DOFade (1f, fadeTime);
	}

	public override void OnTap (Vector2 tapPosition)
	{
		GetComponent<Collider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().DOFade (0f, fadeTime);
		UIManager.Instance.ShowWindow ("CoinWindow");
	}
}
