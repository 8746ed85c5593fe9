/*
 * Shows a number in a big book whenever a small book button is tapped, and turns into a key reveal
 * once the puzzle is solved. Each Level040BookButton tap calls ShowBook, which moves the book
 * under the tapped button and fades in its text. When every control book has been opened and the
 * value "21" arrives, ShowBook shows the key instead of the text. Using the key marks the level
 * complete. IsOpenedBook is shared with the buttons so that they ignore taps while the book is
 * showing.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class Level040BigBook : MonoBehaviour
{
    public SpriteRenderer keyRend;
    public TextMesh textMesh;
    public Level040BookButton[] controlBooks;
    public Level040BookButton[] books;
    public Transform door;
    public LocationController controller;
    public TutorialStar starKey;
    public TutorialStar starDoor;

    public bool IsOpenedBook { get; private set; }

    private SpriteRenderer bookRend;
    private Collider2D collider;
    private Entity keyEntity;
    private bool isComplete;

    private void Start()
    {
        bookRend = GetComponent<SpriteRenderer>();
        collider = GetComponent<Collider2D>();

        keyEntity = keyRend.GetComponent<Entity>();
        keyEntity.minDistanceToUse = 1f;
        // OnUseKey is the handler for using the key, and it is the one route to CompleteLevel in
        // this class.
        keyEntity.onUse.AddAction(OnUseKey);
    }

    public void ShowBook(string value, Vector3 startPos)
    {
        if (!isComplete)
        {
            IsOpenedBook = true;
            StopAllCoroutines();
            transform.DOKill(true);
            // Centres the book horizontally and places it just below the tapped button: a start y
            // of 1.0 gives a book y of 0.7.
            transform.position = new Vector3(0, startPos.y - 0.3f, -0.03f);
            bookRend.DOFade(1f, 0.5f);
            collider.enabled = true;

            // The loop stops at the first control book that is not yet opened, so the reveal needs
            // all of them opened plus the value "21". With an empty controlBooks array the loop
            // never runs and the text is always shown.
            for (int i = 0; i < controlBooks.Length; i++)
            {
                if (!controlBooks[i].isOpened) break;

                if (i == controlBooks.Length-1 && value == "21")
                {
                    HideStars();
                    starKey.Show();
                    starDoor.Show();
                    AudioManager.Instance.PlaySound("Magic");
                    collider.enabled = false;
                    // Records the key's current position as its start position before its collider
                    // is turned on.
                    keyRend.GetComponent<Entity>().startPosition = keyRend.transform.position;
                    keyRend.DOFade(1f, 0.5f).OnComplete(() =>
                    {
                        keyRend.GetComponent<Collider2D>().enabled = true;
                    });
                    // Returning here leaves the text hidden and IsOpenedBook true, so button taps
                    // stay ignored until the key is used.
                    return;
                }
            }

            textMesh.text = value;
            StartCoroutine(TextAlpha(true));
        }
    }

    public void HideBook()
    {
        // Stopping coroutines cancels a running fade-in, so the text fades out from whatever alpha
        // it had reached.
        StopAllCoroutines();
        transform.DOKill(true);
        StartCoroutine(TextAlpha(false));
        bookRend.DOFade(0f, 0.5f).OnComplete(() =>
        {
            // IsOpenedBook only clears after the 0.5 s fade ends, so button taps during the fade
            // do nothing.
            IsOpenedBook = false;
        });
        collider.enabled = false;
    }

    /// <summary>
    /// Alpha changes by 3 per second, so a full fade takes about a third of a second. The loop
    /// exits once alpha passes its bound and can overshoot it slightly.
    /// </summary>
    public IEnumerator TextAlpha(bool isShow)
    {
        AudioManager.Instance.PlaySound("Pull");
        if (isShow)
        {
            while (textMesh.color.a < 1f)
            {
                float alpha = textMesh.color.a + Time.deltaTime * 3f;
                textMesh.color = new Color(textMesh.color.r, textMesh.color.g, textMesh.color.b, alpha);
                yield return null;
            }
        }
        else
        {
            while (textMesh.color.a > 0f)
            {
                float alpha = textMesh.color.a - Time.deltaTime * 3f;
                textMesh.color = new Color(textMesh.color.r, textMesh.color.g, textMesh.color.b, alpha);
                yield return null;
            }
        }
    }

    private void HideStars()
    {
        for (int i = 0; i < books.Length; i++)
        {
            books[i].star.Complete();
        }
    }

    private void OnUseKey()
    {
        starKey.Complete();
        starDoor.Complete();

        // Setting isComplete before HideBook makes every later ShowBook call a no-op.
        isComplete = true;
        HideBook();

        AudioManager.Instance.PlaySound("Unlock");
        door.DOShakeScale(0.1f, 0.1f, 10, 90, true);
        controller.CompleteLevel();
    }
}
