/*
 * Counts gears as they are added. From the fifth, it lets the top be dragged. Using the top moves
 * it to a fixed spot, and then the clock itself is added to the clock key's objects. Using that
 * key shakes the closed clock, swaps its sprite for the open one and activates the door key, so
 * each step unlocks only after the one before it.
 */
using UnityEngine;
using DG.Tweening;

public class Level032Clock : MonoBehaviour
{
    public TutorialStar clockStar;
    public TutorialStar topStar;
    public TutorialStar clockKeyStar;

    public Transform top;
    public Entity clockKeyEntity;
    public SpriteRenderer close;
    public SpriteRenderer open;

    public Level032Key key;

    /// <summary>
    /// Each Level032Gear calls AddGear once, since a gear turns its collider off when tapped.
    /// </summary>
    private byte gearsCount;

    private void Start()
    {
        clockStar.Show();
    }

    public void AddGear()
    {
        AudioManager.Instance.PlaySound("Combine");
        // Pre-increment, so the fifth call is the first to pass; any later call passes too.
        if (++gearsCount >= 5)
        {
            Entity topEntity = top.GetComponent<Entity>();
            topEntity.minDistanceToUse = 1f;

            topStar.Show();
            topEntity.IsDestroy = false;
            top.GetComponent<Collider2D>().enabled = true;
            topEntity.onBeginDrag.AddAction(topStar.Complete);

            topEntity.onUse.AddAction(() =>
            {
                top.GetComponent<Collider2D>().enabled = false;
                top.DORotate(Vector3.zero, 0.3f);
                // The top moves to a fixed world position, with z set to -0.04.
                top.DOMove(new Vector3(-1.1f, 1.5f, -0.04f), 0.3f).OnComplete(() =>
                {
                    AudioManager.Instance.PlaySound("Drop");
                    clockKeyStar.Show();

                    // Only now, after the top has landed, is the clock added to the clock key's
                    // objects.
                    clockKeyEntity.objects.Add(transform);
                    clockKeyEntity.onBeginDrag.AddAction(clockKeyStar.Complete);
                    clockKeyEntity.onUse.AddAction(() =>
                    {
                        clockStar.Complete();
                        AudioManager.Instance.PlaySound("Combine");
                        close.transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f), 10, 90, true).OnComplete(() =>
                        {
                            close.DOFade(0, 0.3f).OnComplete(() =>
                            {
                                close.DOFade(0, 0.35f);
                                open.DOFade(1, 0.3f);

                                key.Activate();
                            });

                        });
                    });
                });

            });
        }
    }
}
