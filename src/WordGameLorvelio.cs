/*
 * Picks random lowercase English letters using weights from a few fixed tables. GetRNGSetup
 * returns 26 weights indexed a to z, and SelectRandomLetter draws a number below their sum and
 * walks the table to the letter whose range holds it. A shared Random serves calls that do not
 * pass their own.
 */
using System;

namespace TorlaBex
{
    public class WordGameLorvelio
    {
        public const string allENLetters = "abcdefghijklmnopqrstuvwxyz";
        /// <summary>
        /// One generator reused by every call of the single-argument overload.
        /// </summary>
        private static Random rng = new Random();

        public enum LetterFrequencySetup
        {
            AllCharsEqual,
            RelativeFrequencyFirstLetterEnglishWord,
            RelativeFrequencyEnglishLanguage,
            SkipQXZ
        }

        public static int[] GetRNGSetup(LetterFrequencySetup eSetup)
        {
            switch (eSetup)
            {
                case LetterFrequencySetup.RelativeFrequencyFirstLetterEnglishWord:
                    //Based on first letter out the list of most frequently words
                    //http://en.wiktionary.org/wiki/Wiktionary:Frequency_lists/English-populatedness
                    return new int[]{11602, 4702, 3511, 2670, 2007, 3779, 1950, 7232, 6286, 597, 590, 2705, 4374,
                        2365, 6264, 2545, 173, 1653, 7755, 16671, 1487, 649, 6753, 17, 1620, 34};
                case LetterFrequencySetup.RelativeFrequencyEnglishLanguage:
                    //Relative letter frequency for the whole English Language
                    //http://en.wikipedia.org/wiki/Letter_frequency
                    return new int[] {8167, 1492, 2782, 4253, 12702, 2228, 2015, 6094, 6966, 153, 772, 4025, 2406,
                        6749, 7507, 1929, 95, 5987, 6327, 9056, 2758, 978, 2360, 150, 1974, 74};
                case LetterFrequencySetup.AllCharsEqual:
                    return new int[] {1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1};
                // Zeros at positions 16, 23 and 25 remove q, x and z from the draw; the other
                // letters are equally likely.
                case LetterFrequencySetup.SkipQXZ:
                    return new int[] {1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 0};
                // Values outside the enum fall back to equal weights.
                default:
                    return GetRNGSetup(LetterFrequencySetup.AllCharsEqual);        
            }
        }

        public static char SelectRandomLetter(LetterFrequencySetup eSetup)
        {
            return SelectRandomLetter(eSetup, rng);
        }

        public static char SelectRandomLetter(LetterFrequencySetup eSetup, Random _rng)
        {
            int[] iaWeights = GetRNGSetup(eSetup);
            int iTotal = 0;
            foreach (int i in iaWeights) iTotal += i;
            // Next's upper bound is exclusive, so iRNG runs from 0 to iTotal minus 1. With
            // AllCharsEqual iTotal is 26; a draw of 2 goes to 1, 0, then -1 and stops with iLetter
            // 2, giving 'c'. A zero weight subtracts nothing, so its letter is never the one where
            // the count first goes negative.
            int iRNG = _rng.Next(0, iTotal);
            int iLetter = 0;
            foreach (int i in iaWeights)
            {
                iRNG -= i;
                if (iRNG < 0) break;
                iLetter++;
            }

            // Only a 26-entry table maps to a letter; any other length gives a space.
            if (iaWeights.Length == allENLetters.Length) return allENLetters[iLetter];
            return ' ';
        }
    }
}
