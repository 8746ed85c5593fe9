/// <summary>
/// Byte colours where None is zero, ahead of Red, Pink and Yellow.
/// </summary>
public enum Level081Color : byte
{
	None,
	Red,
	Pink,
	Yellow
}
