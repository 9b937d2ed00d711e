using System;

/// <summary>
/// Price arithmetic of the XML export.
/// </summary>
internal static class DecimalMath
{
    /// <summary>
    /// The gross price: the tax at the rate (a percentage) is rounded by the first mode, the sum
    /// by the second, each to the given decimals; None leaves a value unrounded.
    /// </summary>
    public static decimal GrossPrice(decimal value, RoundingMode taxMode, decimal rate, RoundingMode totalMode, int decimals)
    {
        decimal tax = Round(value * rate / 100m, taxMode, decimals);
        return Round(value + tax, totalMode, decimals);
    }

    private static decimal Round(decimal value, RoundingMode mode, int decimals)
    {
        decimal result = value;
        switch (mode)
        {
            case RoundingMode.HalfUp:
                result = Math.Round(value, decimals, MidpointRounding.AwayFromZero);
                break;
            case RoundingMode.HalfDown:
                decimal factor = (decimal)Math.Pow(10, decimals);
                result = Math.Sign(value) * Math.Ceiling(Math.Abs(value) * factor - 0.5m) / factor;
                break;
        }
        return result;
    }
}
