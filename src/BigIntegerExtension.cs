/*
 * Formats BigIntegers with short suffixes, stepping by powers of 1000 or of 1024. Small values
 * come back as plain digits, and values beyond the suffix table use scientific notation.
 */
using System;
using System.Numerics;

public static class BigIntegerExtension
{
    public static readonly string[] numberAbbreviations =
    {
        "K", "M", "B", "t",
        "q", "Q", "s", "S",
        "o", "n", "d", "U",
        "D", "T", "Qt", "Qd",
        "Sd", "St", "O", "N",
        "v", "c", "Ud", "Dn",
        "Dd", "Tn", "Td", "Qn",
        "Qu", "Qo", "Qr", "Sn",
        "Se", "So", "Sr", "On",
        "Od", "Nn", "Nd", "Vn",
        "Vd", "Un", "Uv", "Do",
        "Du", "Te", "Ts"
    };

    public static string ToBigNumberStringBase10(this BigInteger value, bool includeDecimals)
    {
        int log10 = (int) Math.Floor(Convert.ToDouble(BigInteger.Log10(value)));
        // Scans the suffixes from the largest down, and the e2 check can only trigger at the top
        // index, when log10 is 144 or more. For example, 1,234,567 has log10 6 and matches i = 1.
        // Then 1234/1000 truncates to "1.23M", or gives "1M" without decimals. Values below 1000
        // fall through to plain ToString.
        for (int i = numberAbbreviations.Length - 1; i >= 0; i--)
        {
            if (log10 >= i * 3 + 6)
                return value.ToString("e2");

            if (log10 >= i * 3 + 3)
            {
                if (includeDecimals)
                {
                    float scaledValue = ((float) (value / BigInteger.Pow(10, i * 3))) / 1000;
                    return ((Math.Truncate(scaledValue * 100f)/100).ToString("0.##") + numberAbbreviations[i]);
                }
                return (value / BigInteger.Pow(10, i * 3) / 1000) + (numberAbbreviations[i]);
            }
        }
        return value.ToString();
    }

    public static string ToBigNumberStringBase2(this BigInteger value, bool includeDecimals)
    {
        if (value == 0)
            return "0";
        
        // Log base 2 is truncated to an int, and every 10 bits move one suffix step. For example,
        // 3000 has log2 11 and log1024 1, so 3000/1024 truncates to "2.92K". Without decimals it
        // gives 2^(11 % 10), which is "2K".
        int log2 = (int) BigInteger.Log(value, 2);
        int log1024 = log2 / 10;

        if (log1024 == 0)
            return value.ToString();

        if (log1024 >= numberAbbreviations.Length)
            return value.ToString("e1");

        string endString;
        if (includeDecimals)
        {
            float scaledValue = ((float) (value / BigInteger.Pow(2, (log1024 - 1) * 10))) / 1024;
            endString = (Math.Truncate(scaledValue * 100f)/100).ToString("0.##");
        }
        else
            endString = ((int) Math.Pow(2, log2 % 10)).ToString();

        endString += numberAbbreviations[Math.Min(log1024, numberAbbreviations.Length) - 1];

        return endString;
    }
}
