/*
 * Draws letters from WordGameLorvelio under each LetterFrequencySetup and tallies them, then
 * converts the counts to fractions and prints the table. The fields dtResults and iResultCount are
 * the shared tally. Each run resets them, seeds every letter from allENLetters with a count of 0,
 * counts the draws, and only then calls FinishResults. WordsStuffs tallies the first letters of a
 * word list file instead.
 */
using System;
using System.Text;
using NUnit.Framework;
using System.Data;

namespace TorlaBex
{
    [TestFixture]
    public class TF_WordGameLorvelio
    {
        DataTable dtResults = new DataTable();
        int iResultCount = 0;

        #region SelectRandomLetter
                [Test]
        public void SelectRandomLetter_AllCharsEqual()
        {
            SelectRandomLetter(WordGameLorvelio.LetterFrequencySetup.AllCharsEqual);
        }

        [Test]
        public void SelectRandomLetter_RelativeFrequencyFirstLetterEnglishWord()
        {
            SelectRandomLetter(WordGameLorvelio.LetterFrequencySetup.RelativeFrequencyFirstLetterEnglishWord);
        }

        [Test]
        public void SelectRandomLetter_RelativeFrequencyEnglishLanguage()
        {
            SelectRandomLetter(WordGameLorvelio.LetterFrequencySetup.RelativeFrequencyEnglishLanguage);
        }

        [Test]
        public void SelectRandomLetter_SkipQXZ()
        {
            SelectRandomLetter(WordGameLorvelio.LetterFrequencySetup.SkipQXZ);
            // Seeding gives q, x and z rows even when they are never drawn, so the check is on
            // their counts rather than on whether the rows exist.
            Assert.AreEqual(0, dtResults.Select("Result IN ('q', 'x', 'z') AND Count > 0").Length);
        }

        private void SelectRandomLetter(WordGameLorvelio.LetterFrequencySetup eSetup)
        {
            dtResults = new DataTable();
            dtResults.Columns.Add("Result", typeof(string));
            dtResults.Columns.Add("Count", typeof(int));
            dtResults.Columns.Add("Percent", typeof(float));
            iResultCount = 0;

            // Seeding with isIncrement false adds a zero row for each letter without adding to the
            // total, so letters never drawn still appear.
            for (int i = 0; i < WordGameLorvelio.allENLetters.Length; i++)
                UpdateResults(WordGameLorvelio.allENLetters[i], false);

            int iLoops = 9001;

            for (int i = 0; i < iLoops; i++)
                UpdateResults(WordGameLorvelio.SelectRandomLetter(eSetup), true);

            FinishResults();

            StringBuilder sb = new StringBuilder();
            sb.Append(iLoops);
            sb.Append(" letters were requested.");
            sb.Append(DateTime.Now.ToString("G"));
            Console.WriteLine(sb.ToString());

            TestFixture_Utilities.ConsoleWrite_Table(dtResults, "Letters");
        }

        private void UpdateResults(char cValue, bool isIncrement)
        {
            if (isIncrement)
                iResultCount++;

            // The lookup goes by letter. A row is added only when none is found, so each letter
            // has at most one row.
            DataRow[] drs = dtResults.Select("Result = '" + cValue + "'");
            if (drs.Length > 0)
            {
                int iValue = Convert.ToInt32(drs[0][1]);
                if (isIncrement)
                    iValue++;

                drs[0][1] = iValue;
            }
            else
            {
                DataRow dr = dtResults.NewRow();
                dr[0] = cValue;

                // A new row starts at count 1 for a draw and 0 for a seed. Percent stays 0 until
                // FinishResults.
                if (isIncrement)
                {
                    dr[1] = 1;
                    dr[2] = 0;
                }
                else
                {
                    dr[1] = 0;
                    dr[2] = 0;
                }

                dtResults.Rows.Add(dr);
            }
        }

        private void FinishResults()
        {
            foreach (DataRow dr in dtResults.Rows)
            {
                // Percent is the count over the total number of draws, so 350 of 9001 gives about
                // 0.0389. With no draws at all, 0 / 0 gives NaN.
                dr[2] = (float)Convert.ToInt32(dr[1]) / iResultCount;
            }
        }
        #endregion

        [Test]
        public void WordsStuffs()
        {
            dtResults = new DataTable();
            dtResults.Columns.Add("Result", typeof(string));
            dtResults.Columns.Add("Count", typeof(int));
            dtResults.Columns.Add("Percent", typeof(float));
            iResultCount = 0;

            for (int i = 0; i < WordGameLorvelio.allENLetters.Length; i++)
                UpdateResults(WordGameLorvelio.allENLetters[i], false);

            // Splitting on '\n' alone leaves any '\r' on the end of a word, and empty lines become
            // zero-length entries.
            string[] sWords = FileLorvelio.OpenFile(@"E:\My Git\SharpNick\SharpBotBin\wordlist-english.txt").Split('\n');
            int iWordMinimumLength = 1;

            foreach (string sWord in sWords)
            {
                // A minimum length of 1 skips those empty entries, so indexing the first character
                // is in range.
                if (sWord.Length < iWordMinimumLength)
                    continue;

                // A first character outside allENLetters, such as a capital or a digit, gets a new
                // row of its own.
                UpdateResults(sWord.ToCharArray()[0], true);
            }

            FinishResults();
            TestFixture_Utilities.ConsoleWrite_Table(dtResults, "Letters");
        }
    }
}
