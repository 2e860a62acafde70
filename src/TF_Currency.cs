/*
 * NUnit tests for the coin-counting routines in Currency. The wild-coin checks take a coin count
 * and the coin values 1, 5, 10 and 20. A loop over counts 1 to 72 confirms that each reported
 * maximum is countable while the next value is not. The assigned-coin checks pair a count with
 * each value in the same order, log random cases and then make one fixed assertion.
 */
using System;
using System.Linq;
using System.Text;
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_Currency
    {
        [Test]
        public void LimitedWildCoins()
        {
            int[] iCoins = new int[] { 1, 5, 10, 20 };
            StringBuilder sbLog = new StringBuilder();

            sbLog.Append("LimitedWildCoins_IsCountable_ToValue - 21, 7, new int[] { ? } - ");
            sbLog.Append(Currency.LimitedWildCoins_IsCountable_ToValue(21, 7, iCoins));
            sbLog.Append(Environment.NewLine);

            sbLog.Append("LimitedWildCoins_IsCountable_UpToValue - 21, 7, new int[] { ? } - ");
            sbLog.Append(Currency.LimitedWildCoins_IsCountable_UpToValue(21, 7, iCoins));
            sbLog.Append(Environment.NewLine);

            Assert.IsTrue(Currency.LimitedWildCoins_IsCountable_ToValue(21, 7, iCoins));
            // 59 needs eight coins (20+20+10+5+1+1+1+1), one more than allowed, so 58 is the
            // expected maximum.
            Assert.IsFalse(Currency.LimitedWildCoins_IsCountable_ToValue(59, 7, iCoins));
            Assert.AreEqual(58, Currency.LimitedWildCoins_MaxCountable_UpToValue(7, iCoins));
            // 6 = 3 + 3 and 8 = 4 + 4, which taking the largest coin first would miss.
            Assert.AreEqual(8, Currency.LimitedWildCoins_MaxCountable_UpToValue(2, new int[] { 1, 3, 4 }));
            bool bAllCorrect = true;

            sbLog.Append("LimitedWildCoins_MaxCountable_UpToValue - new int[] { ? }");
            sbLog.Append(Environment.NewLine);
            for (int iCheck = 1; iCheck < 73; iCheck++)
            {
                sbLog.Append(iCheck);
                sbLog.Append(" coin: ");
                int iCounted = Currency.LimitedWildCoins_MaxCountable_UpToValue(iCheck, iCoins);
                sbLog.Append(iCounted);
                // A result counts as correct only when iCounted is countable and iCounted + 1 is
                // not, which makes it the edge of the countable range.
                if (Currency.LimitedWildCoins_IsCountable_UpToValue(iCounted, iCheck, iCoins) == true && Currency.LimitedWildCoins_IsCountable_UpToValue(iCounted + 1, iCheck, iCoins) == false)
                    sbLog.Append(" Correct");
                else
                {
                    bAllCorrect = false;
                    // On a mismatch, this scans upward from just below the reported value for the
                    // first total that fails and logs the total before it. The scan stops after 50
                    // steps.
                    for (int iTest = iCounted - 1; iTest < iCounted + 50; iTest++)
                    {
                        if (Currency.LimitedWildCoins_IsCountable_UpToValue(iTest, iCheck, iCoins) == true)
                        { }
                        else
                        {
                            sbLog.Append(" actual ");
                            sbLog.Append(iTest - 1);
                            break;
                        }
                    }
                }
                sbLog.Append(Environment.NewLine);
            }
            Console.WriteLine(sbLog.ToString());
            Assert.IsTrue(bAllCorrect, "A reported maximum was not the largest countable value.");
        }


        [Test]
        public void LimitedAssignedCoins()
        {
            Random rng = new Random();
            StringBuilder sbLog = new StringBuilder();

            for (int iTest = 0; iTest < 20; iTest++)
            {
                // Random.Next(5) gives counts from 0 to 4, paired by index with 20, 10, 5 and 1.
                // The generator is unseeded, so these lines vary between runs and are not
                // asserted.
                int[] iTestCoins = new int[] { rng.Next(5), rng.Next(5), rng.Next(5), rng.Next(5) };
                int iValue = Currency.LimitedAssignedCoins_MaxCountable_UpToValue(iTestCoins, new int[] { 20, 10, 5, 1 });

                sbLog.Append("V: ");
                sbLog.Append(iValue);
                sbLog.Append(" via { ");
                sbLog.Append(iTestCoins[0]);
                sbLog.Append(", ");
                sbLog.Append(iTestCoins[1]);
                sbLog.Append(", ");
                sbLog.Append(iTestCoins[2]);
                sbLog.Append(", ");
                sbLog.Append(iTestCoins[3]);
                sbLog.Append(" }");
                sbLog.Append(Environment.NewLine);
            }
            Console.WriteLine(sbLog.ToString());

            // 4 cannot be paid from 1, 1, 1, 5, 10 and 20, though 5 and more can.
            Assert.AreEqual(3, Currency.LimitedAssignedCoins_MaxCountable_UpToValue(new int[] { 1, 1, 1, 3 }, new int[] { 20, 10, 5, 1 }));
        }
    }
}
