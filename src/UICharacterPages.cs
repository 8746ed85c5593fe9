/// <summary>
/// Two character page kinds: messagePage is zero and ratePage is one.
/// </summary>
public enum UICharacterPages
{
	messagePage,
	ratePage
}
