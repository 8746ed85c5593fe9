/*
 * Each tap, allowed only while the big book is closed, completes this button's star, marks it as
 * opened and sends its number and position to the big book.
 */
using UnityEngine;

public class Level040BookButton : TapBehaviour
{
    public Level040BigBook bigBook;
    public string number;
    public TutorialStar star;

    public bool isOpened { get; private set; }

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (!bigBook.IsOpenedBook)
        {
            star.Complete();
            isOpened = true;
            bigBook.ShowBook(number, transform.position);
        }
    }
}
