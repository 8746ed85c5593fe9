using DG.Tweening;
using UnityEngine;

/// <summary>
/// Gear that is put in place by a tap once the knight's wall patch is open. Activate makes it
/// tappable and shows its star. A valid tap runs a chain: shake, hide the loose gear, show the
/// placed gear, shake it, and only then add the placed gear to the handler entity's targets.
/// </summary>
public class Level082Gear : TapBehaviour
{
    public TutorialStar star;
    public Entity handler;
    public SpriteRenderer hidden;
    public SpriteRenderer placed;
    public Level082Knight knight;

    public void Activate()
    {
        GetComponent<Collider2D>().enabled = true;
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        // Before the patch opens, taps do nothing and the collider stays enabled, so the gear can
        // be tapped again later.
        if (!knight.IsWallPatchOpened) return;
        GetComponent<Collider2D>().enabled = false;
        star.Complete();

        AudioManager.Instance.PlaySound("Iron");
        transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0), 10, 90, true).OnComplete(() =>
        {
            hidden.DOFade(0, 0.3f).OnComplete(() =>
            {
                placed.DOFade(1, 0.3f).OnComplete(() =>
                {
                    placed.transform.DOShakeScale(0.3f, new Vector3(0.2f, 0.2f, 0), 10, 90, true).OnComplete(() =>
                    {
                        // The target is added about 1.2 s after the tap (four 0.3 s tweens), so
                        // the handler can't be used on the gear before the animation ends.
                        handler.objects.Add(placed.transform);
                    });
                });
            });
        });
    }
}
