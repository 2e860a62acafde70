/*
 * Static regular-expression checks on strings: digits only; letters, digits, space and underscore
 * only; and absence of a fixed set of sequences.
 */
using System.Text.RegularExpressions;

namespace TorlaBex
{
    public class RegexLorvelio
    {
        public static bool IsWholeNumber(string strNumber)
        {
            // The non-digit pattern finds no match in an empty string, so without this check empty
            // input would report true.
            if (strNumber.Length == 0)
                return false;
            Regex objNotWholePattern = new Regex("[^0-9]");
            return !objNotWholePattern.IsMatch(strNumber);
        }

        public static bool IsAlphaNumericSpace(string sInput)
        {
            if (sInput == null)
                return false;
            if (sInput.Length == 0)
                return false;
            
            Regex objNotWholePattern = new Regex("^[a-zA-Z0-9 _]+$");
            return objNotWholePattern.IsMatch(sInput);
        }

        public static bool HasNoExcapes(string sInput)
        {
            if (sInput == null)
                return false;

            // Matches ';', a single quote, '/', '--' or 'xp_' anywhere in the text, so empty input
            // passes.
            Regex objNotWholePattern = new Regex("(;|'|\\/|--|xp_)");
            return !objNotWholePattern.IsMatch(sInput);
        }
    }
}
