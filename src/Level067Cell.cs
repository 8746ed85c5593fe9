/*
 * A grid cell that switches between on (fades to black) and off (fades to clear) each time it is
 * tapped, and reports every tap to its controller. It starts invisible, and Show can later restore
 * its scene colour.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Level067Cell : TapBehaviour
{
    public Level067CellController controller;
    public bool isCorrect;
    
    private Collider2D collider;
    private SpriteRenderer rend;
    private Color color;
    
    public bool IsOn { get; private set; }

    private void Start()
    {
        collider = GetComponent<Collider2D>();
        rend = GetComponent<SpriteRenderer>();
        // Saves the colour set in the scene before turning alpha to zero. Show fades back to this
        // saved colour, not to black.
        color = rend.color;
        Color c = color;
        c.a = 0;
        rend.color = c;
        IsOn = false;
    }
    
    public override void OnTap(Vector2 tapPosition)
    {
        IsOn = !IsOn;
        AudioManager.Instance.PlaySound("Drop");
        rend.DOColor(IsOn ? Color.black : Color.clear, 0.3f);
        controller.TapCell();
    }

    public void SetActive(bool isActive)
    {
        // Only the controller calls this. It gates taps so a cell toggles only while the puzzle is
        // open.
        collider.enabled = isActive;
    }

    public void Hide()
    {
        rend.DOFade(0, 0.3f);
    }
    
    public void Show()
    {
        rend.DOColor(color, 0.3f);
    }
}
