/*
 * Extends the phone-shake puzzle. When the shake completes, each book drops 1.5 units and fades
 * over 0.75 s, with a drop sound as each fade ends. The coin and the lever are revealed at once.
 */
using UnityEngine;
using DG.Tweening;

public class Level064Shake : ShakePhone
{
    public Level064Lever lever;
    public Transform[] books;
    public Coin coin;

    private const float fallTime = 0.75f;

    public override void Start()
    {
        base.Start();

        onShakeComplete += delegate
        {
            for (int i = 0; i < books.Length; i++)
            {
                books[i].DOMoveY(books[i].position.y - 1.5f, fallTime);
                books[i].GetComponent<SpriteRenderer>().DOFade(0f, fallTime).OnComplete(() =>
                {
                    AudioManager.Instance.PlaySound("Drop");
                });
            }
            // The coin and the lever appear immediately, without waiting for the 0.75 s book fall.
            coin.ShowCoin();
            lever.Activate();
        };
    }
}
