/// <summary>
/// Six byte-sized book symbols, numbered zero to five in declaration order.
/// </summary>
public enum Level061BookSign : byte
{
    Star,
    Triangle,
    Circle,
    Square,
    Plus,
    Pentagon
}
