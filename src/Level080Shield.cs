using DG.Tweening;
using UnityEngine;

/// <summary>
/// Shield that slides up 0.6 units on a tap and completes its star. It also raises onMoved, which
/// Level080Number counts, and enables the optional next collider.
/// </summary>
public class Level080Shield : TapBehaviour
{
    public TutorialStar star;
    public Collider2D next;

    public EngineEvent onMoved = new EngineEvent();

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("OpeningShutters");
        transform.DOMoveY(transform.position.y + 0.6f, 0.5f);
        star.Complete();
        if (onMoved != null) onMoved.Execute();
        // next may be left unassigned, and it is then skipped.
        if (next != null) next.enabled = true;
    }
}
