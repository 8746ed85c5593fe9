/// <summary>
/// Names the two axes, X and Y, that a drag may follow.
/// </summary>
public enum DragAxis
{
    X,
    Y
}
