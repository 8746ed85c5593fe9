/// <summary>
/// Four character sprite choices, numbered zero to three in declaration order.
/// </summary>
public enum UICharacterSprite
{
	BEAUTY,
	BEAST,
	FLOWER,
	PATRICK
}
