using DG.Tweening;
using UnityEngine;

/// <summary>
/// Shelf book that opens in the big book view when tapped.
/// </summary>
public class Level037Book : TapBehaviour
{
    public TutorialStar star;
    public bool isKey;
    public bool isCoin;
    
    public Level037BigBook bigBook;

    void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        star.Complete();
        // Every book is locked from the tap, so no second book opens during this fade.
        for (int i = 0; i < bigBook.books.Length; i++)
        {
            bigBook.books[i].SetEnabled(false);
        }
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
        {
            // Opens after this book has faded, so both are never shown together.
            bigBook.Show(this, isCoin);
        });
    }

    public void SetEnabled(bool isEnabled)
    {
        GetComponent<Collider2D>().enabled = isEnabled;
    }
}
