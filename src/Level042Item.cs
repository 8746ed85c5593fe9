/*
 * A tappable item that activates once, turns white, scales to 1 and flies to its cell. When it
 * lands, the controller checks whether all items are in place.
 */
using DG.Tweening;
using UnityEngine;

public class Level042Item : TapBehaviour
{
    public Transform cell;
    public TutorialStar star;

    public EngineEvent onTap = new EngineEvent();
    public bool IsActive { get; private set; }

    public Level042Controller controller;
    private SpriteRenderer rend;

    private void Start()
    {
        rend = GetComponent<SpriteRenderer>();
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        if (!IsActive)
        {
            AudioManager.Instance.PlaySound("WoodCrunch");
            IsActive = true;
            // Disabling the collider stops any further taps on this item.
            GetComponent<Collider2D>().enabled = false;
            star.Complete();
            transform.DOScale(1f, 0.3f);
            rend.color = Color.white;
            transform.DOMove(cell.transform.position, 0.5f).OnComplete(() =>
            {
                controller.CheckItems();
            });
            
            // onTap fires at once on the tap, before the move reaches the cell.
            if (onTap != null) onTap.Execute();
        }
    }

    public void Hide()
    {
        // The fade waits 1 s, then takes 0.8 s.
        rend.DOFade(0f, 0.8f).SetDelay(1f);

    }
}
