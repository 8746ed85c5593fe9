/// <summary>
/// Byte colours with explicit values zero to seven, listed in a different order from their numbers.
/// </summary>
public enum Level060Color : byte
{
    Black = 0,
    Red = 1,
    Yellow = 2,
    Blue = 4,
    Orange = 3,
    Green = 6,
    Purple = 5,
    White = 7
}
