/// <summary>
/// Byte-sized lever position, with Left as zero and Right as one.
/// </summary>
public enum Level069LeverPosition : byte
{
	Left,
	Right
}
