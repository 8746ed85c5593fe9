/// <summary>
/// Three chair sizes, SMALL, MIDDLE and BIG, numbered zero to two.
/// </summary>
public enum Level047ChairType
{
    SMALL,
    MIDDLE,
    BIG
}
