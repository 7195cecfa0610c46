/// <summary>
/// Groups slot id strings as compile-time constants, so they can serve as case labels in switch
/// statements.
/// </summary>
public class AdsDefineType
{
    public const string NativeAd = "420001";
    public const string CommonAd = "450001";
    public const string GetCoins1 = "450002";
    public const string GetCoins2 = "450003";
    public const string RandomCoins1 = "450004";
    public const string RandomCoins2 = "450005";
    public const string RandomLevelUp1 = "450006";
}
