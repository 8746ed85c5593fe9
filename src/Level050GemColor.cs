/// <summary>
/// Five byte-sized gem colours, numbered zero to four in declaration order.
/// </summary>
public enum Level050GemColor : byte
{
    Blue,
    Green,
    Purple,
    Red,
    Yellow
}
