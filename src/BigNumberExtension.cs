using System.Numerics;

public static class BigNumberExtension
{
    static readonly string[] Suffixes = { "", "K", "M", "B", "T" };

    /// <summary>
    /// With shorten, whole thousands get a suffix: 12345 gives "12K", 2500000 gives "2M".
    /// </summary>
    public static string ToBigNumberStringBase10(this BigInteger value, bool shorten)
    {
        var i = 0;
        while (shorten && BigInteger.Abs(value) >= 1000 && i < Suffixes.Length - 1)
        {
            value /= 1000;
            i++;
        }
        return value + Suffixes[i];
    }
}
