/// <summary>
/// Whether a chain sits on the Left (zero) or the Right (one).
/// </summary>
public enum Level051ChainPosition
{
	Left,
	Right
}
