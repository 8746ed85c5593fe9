/// <summary>
/// Six byte-sized flower colours, numbered zero to five as declared.
/// </summary>
public enum Level055FlowerColor : byte
{
	Red,
	Pink,
	Greeny,
	Green,
	Blue,
	Purple
}
