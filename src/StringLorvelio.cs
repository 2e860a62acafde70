/*
 * Capitalises the first character and returns null for null; strings of one character or none are
 * uppercased whole.
 */
using System;

namespace TorlaBex
{
    public static class StringLorvelio
    {
        public static string FirstLetterToUpper(string sInput)
        {
            if (sInput == null) return null;
            if (sInput.Length > 1)
                return char.ToUpper(sInput[0]) + sInput.Substring(1);
            return sInput.ToUpper();
        }
    }
}
