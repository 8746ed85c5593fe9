using DG.Tweening;
using UnityEngine;

/// <summary>
/// Vessel carried between dust targets and the character. Dropped empty on a target, it parks below
/// that target, removes it from its entity's targets, and enables the target's collider for a tap.
/// A Level081Dust tap then fills it. Dropped filled on the character, it pours, passes its color to
/// AddColor, clears itself, and returns to its start. All other drops send it back to its start.
/// </summary>
public class Level081Vessel : MonoBehaviour
{
    public TutorialStar star;
    public SpriteRenderer red;
    public SpriteRenderer pink;
    public SpriteRenderer yellow;

    public Level081Beaty beaty;

    Entity entity;

    public Level081Color current { get; private set; }

    private void Start()
    {
        current = Level081Color.None;
        star.Show();

        entity = GetComponent<Entity>();
        entity.IsDestroy = false;
        entity.minDistanceToUse = 1.5f;
        entity.onUse.AddAction(Use);
    }

    /// <summary>
    /// The switch assigns current first. A color only fades its own layer in; None (or any other
    /// value) fades all three out, which is how each pour clears the vessel.
    /// </summary>
    public void SetColor(Level081Color color)
    {
        switch (current = color)
        {
            case Level081Color.Red:
                red.DOFade(1, 0.7f);
                break;

            case Level081Color.Pink:
                pink.DOFade(1, 0.7f);
                break;

            case Level081Color.Yellow:
                yellow.DOFade(1, 0.7f);
                break;

            case Level081Color.None:
            default:
                red.DOFade(0, 0.3f);
                pink.DOFade(0, 0.3f);
                yellow.DOFade(0, 0.3f);
                break;
        }
    }

    public void Deactivate()
    {
        star.Complete();
        GetComponent<Collider2D>().enabled = false;
    }

    private void Use()
    {
        // Use decides by two things: whether the drop target is the character, and whether the
        // vessel holds a color.
        if (entity.usedObj == beaty.transform)
        {
            if (current != Level081Color.None)
            {
                GetComponent<Collider2D>().enabled = false;
                // The pour chain takes about 0.9 s: a 0.3 s move, a 0.3 s tilt and a 0.3 s shake.
                // The collider stays off until it ends.
                transform.DOMove(beaty.transform.position + new Vector3(0.2f, 0.5f, -0.01f), 0.3f).OnComplete(() =>
                {
                    transform.DORotate(new Vector3(0, 0, 90), 0.3f).OnComplete(() =>
                    {
                        transform.DOShakePosition(0.3f, new Vector3(0.1f, 0.1f, 0), 10, 90, false, true);
                        transform.DOShakeRotation(0.3f, new Vector3(0, 0, 10), 10, 90, true).OnComplete(() =>
                        {
                            GetComponent<Collider2D>().enabled = true;
                            // AddColor must run before SetColor(None), because SetColor overwrites
                            // current.
                            beaty.AddColor(current);
                            SetColor(Level081Color.None);
                            transform.DORotate(Vector3.zero, 0.3f);
                            // entity.startPosition is the return point for every path that sends
                            // the vessel back.
                            transform.DOMove(entity.startPosition, 0.3f);
                        });
                    });
                });
            }
            else
            {
                transform.DOMove(entity.startPosition, 0.3f);
            }
        }
        else
        {
            if (current != Level081Color.None)
            {
                transform.DOMove(entity.startPosition, 0.3f);
            }
            else
            {
                AudioManager.Instance.PlaySound("Drop");
                GetComponent<Collider2D>().enabled = false;
                // The target is removed from the list so the vessel can't be dropped on the same
                // pile twice.
                entity.objects.Remove(entity.usedObj);
                transform.DOMove(entity.usedObj.position + Vector3.down, 0.3f);
                // If this target is a Level081Dust, tapping it sets the color and re-enables this
                // collider, which lets the vessel be dragged to the character.
                entity.usedObj.GetComponent<Collider2D>().enabled = true;
            }
        }
    }
}
