/// <summary>
/// Defines a single share kind, LINK_ON_GAME.
/// </summary>
public enum FBShareType
{
    LINK_ON_GAME
}
