using DG.Tweening;
using UnityEngine;

/// <summary>
/// Number button that becomes tappable after both the book has opened and the shield has moved. A
/// tap lights the number. On the correct one, every number in the array is deactivated and the
/// level completes. On a wrong one, an error plays, the light fades out, and the button becomes
/// tappable again.
/// </summary>
public class Level080Number : TapBehaviour
{
    public TutorialStar star;
    public SpriteRenderer active;
    public bool isCorrect;
    public Level080Book book;
    public Level080Shield shield;
    public LocationController controller;
    public Level080Number[] numbers;

    byte count;

    private void Start()
    {
        book.onOpened.AddAction(Activate);
        shield.onMoved.AddAction(Activate);
    }

    /// <summary>
    /// Both events share one counter, so the button enables on the second signal whatever order
    /// they arrive in. For example, book first makes count 1, and then the shield makes count 2.
    /// </summary>
    private void Activate()
    {
        if (++count >= 2)
        {
            star.Show();
            GetComponent<Collider2D>().enabled = true;
        }
    }

    /// <summary>
    /// Deactivate is private but called on the other instances in numbers. C# allows that within
    /// the same class.
    /// </summary>
    private void Deactivate()
    {
        star.Complete();
        GetComponent<Collider2D>().enabled = false;
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // The collider stays off during the 0.5 s light-up, so one number can't be retried
        // mid-check.
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("OpeningShutters");
        active.DOFade(1, 0.5f).OnComplete(() =>
        {
            if (isCorrect) 
            {
                for (int i = 0; i < numbers.Length; i++) numbers[i].Deactivate();
                controller.CompleteLevel();
            }
            else
            {
                AudioManager.Instance.PlaySound("Error");
                // After a 0.3 s delay and a 0.3 s fade, the collider is re-enabled, so a wrong
                // guess locks the number for about 1.1 s in all.
                active.DOFade(0, 0.3f).SetDelay(0.3f).OnComplete(() =>
                {
                    GetComponent<Collider2D>().enabled = true;
                });
            }
        });
    }
}
