/*
 * On tap it turns off its collider and slides to x 0.81 in 0.03 seconds, then plays a sound and
 * reveals the coin.
 */
using DG.Tweening;
using UnityEngine;

public class Level026HideCoin : TapBehaviour {

    public Coin coin;

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        transform.DOMoveX(0.81f, 0.03f).OnComplete(() => {
            AudioManager.Instance.PlaySound("Combine");
            coin.ShowCoin();
        });
    }
}
