/*
 * Formats a byte count as a size string from kB up to YB; a negative count recurses on its
 * magnitude and gains a minus sign.
 */
using System;

namespace TelreRo.Common.Extensions;

public static class FileExtensions
{
    public static string FileSizeDescription(this long value, int decimalPlaces = 1)
    {
        if (value < 0)
        {
            return "-" + FileSizeDescription(-value, decimalPlaces);
        }
        string[] array = new string[8] { "kB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };
        int num = 0;
        decimal num2 = (decimal)value / 1024m;
        // Scales while the rounded value reaches 1000, so 1,536,000 gives 1500 kB, then 1.5 MB.
        while (Math.Round(num2, decimalPlaces) >= 1000m && num < array.Length - 1)
        {
            num2 /= 1024m;
            num++;
        }
        return $"{num2.ToString("n" + decimalPlaces)} {array[num]}";
    }
}
