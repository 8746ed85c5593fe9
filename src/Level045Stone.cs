/*
 * A stone that highlights itself and reports its value to the controller when tapped. The
 * controller clears or disables it through the two state methods.
 */
using DG.Tweening;
using UnityEngine;

public class Level045Stone : TapBehaviour
{
    public string value;
    public Level045StonesController controller;
    public TutorialStar star;

    private SpriteRenderer rend;

    private void Start()
    {
        rend = GetComponent<SpriteRenderer>();
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        AudioManager.Instance.PlaySound("MenuClick");
        StoneStateAlpha(true);
        controller.PutValue(value);
    }


    public void StoneStateCollider(bool isActive)
    {
        GetComponent<Collider2D>().enabled = isActive;
    }

    public void StoneStateAlpha(bool isActive)
    {
        // Stops any running fade so a new highlight or clear does not compete with it.
        rend.DOKill(false);
        if (isActive)
        {
            rend.DOFade(0.4f, 0.2f);
        }
        else
        {
            // A zero-length fade clears the highlight at once.
            rend.DOFade(0, 0f);
        }
    }
}
