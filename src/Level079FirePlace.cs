/*
 * Two-step fireplace puzzle. The candle's use handler is registered only inside the firewood's
 * handler, and the candle gets its target (firePatch) only then. This means lighting has to come
 * after the firewood is placed. Lighting plays the bonfire, and after the 0.7 s fire fade it sets
 * isFlamed, makes the fireplace a target of the gem entity, and clears the dark overlay.
 */
using DG.Tweening;
using UnityEngine;

public class Level079FirePlace : MonoBehaviour
{
    public Entity candleEntity;
    public Entity firewood;
    public Entity gemEntity;
    public SpriteRenderer firewoodPatch;
    public SpriteRenderer firePatch;
    public SpriteRenderer darkOverlay;
    public ParticleSystem bonfire;
    public TutorialStar starFireplace;
    public TutorialStar starFirewood;
    public TutorialStar starCandle;

    public bool isFlamed { get; private set; }

    private void Start()
    {
        isFlamed = false;

        firewood.onUse.AddAction(() =>
        {
            AudioManager.Instance.PlaySound("WoodDrop");
            starFirewood.Complete();
            firewoodPatch.DOFade(1, 0.3f);

            // This handler is added on each firewood use, so the candle stays inert until the
            // firewood has been used at least once.
            candleEntity.onUse.AddAction(() =>
            {
                AudioManager.Instance.PlaySound("Fire");
                starCandle.Complete();
                starFireplace.Complete();
                bonfire.Play();

                firePatch.DOFade(1, 0.7f).OnComplete(() =>
                {
                    // isFlamed and the gem's new target appear only when the fire fade finishes,
                    // not at the moment the candle is used.
                    isFlamed = true;
                    gemEntity.objects.Add(transform);
                    // The overlay waits 0.5 s and then fades over 1.5 s, so the room is fully lit
                    // 2 s after the fire fade ends.
                    darkOverlay.DOFade(0, 1.5f).SetDelay(0.5f);
                });
            });

            candleEntity.objects.Add(firePatch.transform);
        });

        starFireplace.Show();
        starCandle.Show();
        starFirewood.Show();
    }
}
