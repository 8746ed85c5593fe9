/*
 * On a tap of the glass it shares an object with, it reveals the coin and lifts it to y 0.3, then
 * clears that glass's tap actions.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(Level030Glass))]
public class Level030Coin : MonoBehaviour {

    public Coin coin;

    void Awake () {
	}

    private void Start()
    {
        Level030Glass glass = GetComponent<Level030Glass>();

        glass.onTap.AddAction(() =>
        {
            coin.ShowCoin();
            coin.transform.DOMoveY(0.3f, 0.3f).OnComplete(glass.onTap.ClearActions);
        });
    }
}
