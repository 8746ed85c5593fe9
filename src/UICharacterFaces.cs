/// <summary>
/// Three character face states, numbered zero to two as declared.
/// </summary>
public enum UICharacterFaces
{
	NORMAL,
	SCARED,
	POCKER,
}
