/// <summary>
/// Four byte-sized directions numbered clockwise: LEFT 0, UP 1, RIGHT 2, DOWN 3.
/// </summary>
public enum Level057Dirrection : byte
{
    LEFT,
    UP,
    RIGHT,
    DOWN
}
