/// <summary>
/// Five byte-sized figures, numbered zero to four in declaration order.
/// </summary>
public enum Level073Figure : byte
{
	Bird,
	Fish,
	Butterfly,
	RedFlower,
	ManyFlower,
}
