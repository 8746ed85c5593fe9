using UnityEngine;

/// <summary>
/// Each tap that moves the sign also shows a coin.
/// </summary>
public class Level057Coin : MonoBehaviour
{
	public Coin coin;
	private void Start()
	{
		var book = GetComponent<Level057Book>();
		book.onTap.AddAction(coin.ShowCoin);
	}
}
