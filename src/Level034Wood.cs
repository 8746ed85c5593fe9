/*
 * Each tap on the wood plays a drop sound; the third tap disables its collider and moves the coin
 * to endPos, showing it on arrival.
 */
using DG.Tweening;
using UnityEngine;

public class Level034Wood : TapBehaviour
{
    public Coin coin;
    public Vector3 endPos;

    private byte count;
    
    void Awake()
    {

    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("Drop");
        
        if (++count >= 3)
        {
            GetComponent<Collider2D>().enabled = false;

            coin.transform.DOMove(endPos, 0.3f).OnComplete(coin.ShowCoin);
        }
    }
}
