/*
 * Subscribes coin.ShowCoin to the sibling Level057Book's onTap.
 */
using UnityEngine;

public class Level057Coin : MonoBehaviour
{
	public Coin coin;
	private void Start()
	{
		GetComponent<Level057Book>().onTap.AddAction(coin.ShowCoin);
	}
}
