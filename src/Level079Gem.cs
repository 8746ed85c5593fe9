/*
 * Gem that is heated in the fireplace and then dropped by the nippers. Using the gem entity on a
 * target moves the gem there, tints it red, and enables the nippers with their star. Fall, called
 * by Level079Nippers, drops the gem to the floor and sets IsBroken, which Level079Board reads.
 */
using DG.Tweening;
using UnityEngine;

public class Level079Gem : MonoBehaviour
{
    public TutorialStar nippersStar;
    public Sprite broken;
    public Level079FirePlace fire;
    public Collider2D nippers;

    Entity entity;

    public bool IsBroken { get; private set; }

    private void Start()
    {
        IsBroken = false;
        entity = GetComponent<Entity>();
        entity.minDistanceToUse = 1.5f;
        entity.IsDestroy = false;

        entity.onUse.AddAction(() =>
        {
            // The collider is disabled so the gem can't be used again after heating.
            GetComponent<Collider2D>().enabled = false;
            AudioManager.Instance.PlaySound("Fire");
            transform.DOMove(entity.usedObj.position, 0.3f);
            nippers.enabled = true;
            nippersStar.Show();
            GetComponent<SpriteRenderer>().DOColor(new Color(1, 0.5f, 0.5f, 1), 0.3f);
        });
    }

    public void Fall()
    {
        // Only x is kept from the current position, clamped to [-1, 0.4]. For example, a gem at x
        // = 1.2 lands at (0.4, -1.35, -0.03).
        transform.DOMove(new Vector3(Mathf.Clamp(transform.position.x, -1, 0.4f), -1.35f, -0.03f), 0.3f).OnComplete(() =>
        {
            AudioManager.Instance.PlaySound("Glass");
            GetComponent<SpriteRenderer>().sprite = broken;
            transform.DOShakeScale(0.3f, new Vector3(0.3f, 0.3f, 0), 10, 90, true);
            // IsBroken becomes true only after the 0.3 s fall tween, so taps on the board during
            // the fall still treat the gem as whole.
            IsBroken = true;
        });
    }
}
