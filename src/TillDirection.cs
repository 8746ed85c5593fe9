/// <summary>
/// Two directions, LEFT as zero and RIGHT as one.
/// </summary>
public enum TillDirection
{
    LEFT, RIGHT
}
