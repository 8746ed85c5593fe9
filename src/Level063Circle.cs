/*
 * A tappable circle that steps through sprites on each tap, wrapping back to 0. It publishes the
 * values entry at the same index as Value, then raises onTap.
 */
using UnityEngine;

public class Level063Circle : TapBehaviour
{
    public TutorialStar star;
    public Sprite[] sprites;
    public byte[] values;
    public byte Value { get; private set; }
    public EngineEvent onTap = new EngineEvent();

    private byte spriteIndex;

    private void Start()
    {
        star.Show();
    }

    public override void OnTap(Vector2 tapPosition)
    {
        star.Complete();
        // The index is incremented first and then wrapped. With 4 sprites, a tap at index 3 gives
        // 4, which resets to 0. Value stays 0 until the first tap, and values must be at least as
        // long as sprites.
        if (++spriteIndex >= sprites.Length) spriteIndex = 0;
        GetComponent<SpriteRenderer>().sprite = sprites[spriteIndex];
        AudioManager.Instance.PlaySound("Drop");
        Value = values[spriteIndex];
        if (onTap != null) onTap.Execute();
    }
}
