/// <summary>
/// Five byte-sized colours, Red through Violet, numbered zero to four.
/// </summary>
public enum Level028Color : byte
{
    Red,
    Yellow,
    Green,
    Blue,
    Violet
}
