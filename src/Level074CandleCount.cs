/// <summary>
/// Candle counts where One is zero, Two is one and Three is two.
/// </summary>
public enum Level074CandleCount
{
    One,
    Two,
    Three,
}
