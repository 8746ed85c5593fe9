/*
 * A tappable book. A tap flies it onto the help book's position (keeping its own depth) while
 * fading it out, then opens the help book. Show reverses this and turns the collider back on only
 * after the fade-in ends, so the book cannot be tapped while it is coming back.
 */
using UnityEngine;
using DG.Tweening;

public class Level069Book : TapBehaviour
{
    public TutorialStar star;
    public Level069HelpBook helpBook;
    public Coin coin;

    private Vector3 startPos;
    private Collider2D collider;
    private SpriteRenderer rend;

    private void Start()
    {
        star.Show();
        coin.ShowCoin();
        startPos = transform.position;
        collider = GetComponent<Collider2D>();
        rend = GetComponent<SpriteRenderer>();
    }
    
    public override void OnTap(Vector2 tapPosition)
    {
        collider.enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        var pos = helpBook.transform.position;
        // Keeps this sprite's own z so its draw depth does not change.
        pos.z = transform.position.z;
        transform.DOMove(pos, 0.3f);
        rend.DOFade(0, 0.3f);
        helpBook.Show();
    }

    public void Show()
    {
        transform.DOMove(startPos, 0.3f);
        rend.DOFade(1, 0.3f).OnComplete(delegate
        {
            collider.enabled = true;
        });
    }
}
