/*
 * Tapping the shelf once disables it, plays a drop sound, fades its sprite in and shows the coin.
 */
using UnityEngine;
using DG.Tweening;

public class Level067Shelf : TapBehaviour
{
	public Coin coin;

	#region implemented abstract members of TapBehaviour

	public override void OnTap (Vector2 tapPosition)
	{
		GetComponent<Collider2D> ().enabled = false;
		AudioManager.Instance.PlaySound ("Drop");
		GetComponent<SpriteRenderer> ().DOFade (1, .3f);
		coin.ShowCoin ();
	}

	#endregion
}
