/*
 * Shows an enlarged page for a tapped book. Show locks every book, places the page at the book's
 * height, activates the key for a key book, shows the coin when asked and fades in. For other
 * books, Hide waits 1.5 s, fades the page and coin out, restores the small book and unlocks all
 * books. A key book's page stays until the key is used.
 */
using DG.Tweening;
using UnityEngine;

public class Level037BigBook : MonoBehaviour
{
    public Level037Book[] books;
    public Level037Key key;
    public Coin coin;
    
    private const float showTime = 1.5f;
    private Level037Book currentBook;
    
    void Start()
    {
        key.GetComponent<Entity>().onUse.AddAction(() =>
        {
            GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
            {
               currentBook.GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
            });
        });
    }

    public void Show(Level037Book book, bool isCoin)
    {
        currentBook = book;
        for (int i = 0; i < books.Length; i++)
        {
            books[i].SetEnabled(false);
        }
        
        AudioManager.Instance.PlaySound("Combine");

        var position = transform.position;
        // Height is clamped to 0–3: a book at y 4.2 opens the page at 3, and one at y -1 opens it
        // at 0.
        position.y = Mathf.Clamp(book.transform.position.y, 0, 3);
        transform.position = position;
        
        if (book.isKey)
        {
            key.Activate();
            // Records the key's position as its start position, which the entity uses as its home
            // spot.
            key.GetComponent<Entity>().startPosition = key.transform.position;
        }
        
        if (isCoin)
        {
            coin.ShowCoin();
        }
        
        GetComponent<SpriteRenderer>().DOFade(1, 0.3f).OnComplete(() =>
        {
            if (!book.isKey)
            {
                Hide();
            }
        });
    }

    private void Hide()
    {
        coin.GetComponent<Collider2D>().enabled = false;
        coin.GetComponent<SpriteRenderer>().DOFade(0, 0.3f).SetDelay(showTime);
        GetComponent<SpriteRenderer>().DOFade(0, 0.3f).OnComplete(() =>
        {
            currentBook.GetComponent<SpriteRenderer>().DOFade(1, 0.3f);
            for (int i = 0; i < books.Length; i++)
            {
                books[i].SetEnabled(true);
            }
        }).SetDelay(showTime);
    }
}
