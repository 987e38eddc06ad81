/*
 * Converts integers to and from strings in radixes 2 through 36 using the Digits table, and turns
 * hexadecimal strings into byte arrays. The int overload widens to long. Formatting repeatedly
 * divides the magnitude and fills a buffer from its end. Parsing walks from the last character,
 * adding each digit times a growing multiplier, and a leading '-' negates the total.
 */
using System;

namespace BradaVan.Global.Tools;

/// <summary>
/// The BaseConversionExtensions class represents a set of methods for base conversions.
/// </summary>
public static class BaseConversionExtensions
{
    public const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    
    public static string ConvertFromBase10(this int value, int radix)
    {
        return ((long)value).ConvertFromBase10(radix);
    }
    
    public static string ConvertFromBase10(this long value, int radix)
    {
        if (radix < 2 || radix > Digits.Length)
        {
            throw new ArgumentException("The radix must be >= 2 and <= " + Digits.Length);
        }

        if (value == 0)
        {
            return "0";
        }

        var index = 63;
        var dividend = Math.Abs(value);
        // 64 characters are enough because a non-negative long has at most 63 binary digits.
        var buffer = new char[64];

        // Remainders come out least significant first and are written right to left, so 10 in
        // radix 2 gives 0,1,0,1 and the string "1010".
        for (; dividend != 0; dividend /= radix)
        {
            var digit = (int)(dividend % radix);
            buffer[index--] = Digits[digit];
        }

        var result = new string(buffer, index + 1, 64 - index - 1);

        if (value < 0)
        {
            result = "-" + result;
        }

        return result;
    }
    
    public static long ConvertToBase10(this string number, int radix)
    {
        if (radix < 2 || radix > Digits.Length)
        {
            throw new ArgumentException("The radix must be >= 2 and <= " + Digits.Length);
        }

        if (string.IsNullOrEmpty(number))
        {
            return 0;
        }

        // Upper-casing lets lowercase letters match Digits.
        number = number.ToUpperInvariant();

        long result = 0;
        long multiplier = 1;
        for (var i = number.Length - 1; i >= 0; i--)
        {
            var c = number[i];
            if (i == 0 && c == '-')
            {
                result = -result;
                break;
            }

            var digit = Digits.IndexOf(c);
            if (digit == -1)
            {
                throw new ArgumentException("Invalid character in the arbitrary numeral system number", "number");
            }

            // For "1F" in radix 16, F adds 15*1, then 1 adds 1*16, giving 31.
            result += digit * multiplier;
            multiplier *= radix;
        }

        return result;
    }
    
    public static byte[] ConvertHexStringToByteArray(this string hex)
    {
        if (hex.Length % 2 == 1)
        {
            throw new Exception("The binary key cannot have an odd number of digits");
        }

        var arr = new byte[hex.Length >> 1];

        for (var i = 0; i < hex.Length >> 1; ++i)
        {
            // The even-index character gives the high nibble and the next one the low nibble, so
            // "1F" becomes 16+15 = 31.
            arr[i] = (byte)((GetHexVal(hex[i << 1]) << 4) + GetHexVal(hex[(i << 1) + 1]));
        }

        return arr;
    }

    private static int GetHexVal(char hex)
    {
        var val = (int)hex;
        // Subtracts 48 for '0'-'9', 55 for 'A'-'F' and 87 for 'a'-'f', so 'b' (98) yields 11.
        return val - (val < 58 ? 48 : val < 97 ? 55 : 87);
    }

}
