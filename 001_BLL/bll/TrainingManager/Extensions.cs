/*
 * Provides string checks for validation; each one returns false for a null string instead of
 * throwing.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace TelreRo.TrainingManager.BLL.Extensions
{
    public static class StringExtensions
    {
        public static bool ContainsNonPrintableCharacters(this string s) => s != null && s.Any(char.IsControl);

        public static bool IsValidEmailAddress(this string s) => s != null && Regex.IsMatch(s, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        // characters not allowed in a login name
        public static bool ContainsSpecialCharacters(this string s) => s != null && s.IndexOfAny("\"/\\[]:;|=,+*?<>".ToCharArray()) >= 0;
    }
}
