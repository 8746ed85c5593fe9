using DG.Tweening;
using UnityEngine;

/// <summary>
/// Dust pile that colors the vessel. Tapping it shakes and fades the dust, sets the vessel's color,
/// and re-enables the vessel's collider so it can be dragged again. Its own collider is turned off
/// so it can't be tapped twice.
/// </summary>
public class Level081Dust : TapBehaviour
{
    public TutorialStar star;
    public Level081Color color;
    public Level081Vessel vessel;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        GetComponent<Collider2D>().enabled = false;
        AudioManager.Instance.PlaySound("Magic");
        transform.DOShakePosition(0.7f, new Vector3(0.1f, 0.1f, 0), 10, 90, false, true);
        transform.DOShakeScale(0.7f, new Vector3(0.3f, 0.3f, 0), 10, 90, true);
        // The fade waits 0.3 s, so the dust is still visible during the first part of the 0.7 s
        // shake.
        GetComponent<SpriteRenderer>().DOFade(0, 0.4f).SetDelay(0.3f);
        vessel.SetColor(color);
        // The vessel disables its own collider when dropped on a target, and this line re-enables
        // it.
        vessel.GetComponent<Collider2D>().enabled = true;
        star.Complete();
    }
}
