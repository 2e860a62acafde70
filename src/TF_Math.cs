/*
 * An NUnit fixture that pins the results of the MathLorvelio helpers Clamp, Wrap, PercentOf,
 * MinMany and MaxMany with fixed or randomly built inputs. It also holds one test that calls no
 * MathLorvelio member. That test checks a remainder-and-shift expression on longs near the 32-bit
 * limits and asserts that every result fits in an int.
 */
using System;
using NUnit.Framework;

namespace TorlaBex
{
    /// <summary>
    /// Tests for MathLorvelio helpers; each case pins a boundary so that both ends of the range
    /// count as inside.
    /// </summary>
    [TestFixture]
    public class TF_Math
    {
        [Test]
        public void Clamp()
        {
            // Values below the range return the minimum (-1 gives 1) and values above return the
            // maximum (7 gives 5). The bounds themselves and an inner value such as 3 come back
            // unchanged.
            Assert.AreEqual(1, MathLorvelio.Clamp(-1, 1, 5));
            Assert.AreEqual(1, MathLorvelio.Clamp(1, 1, 5));
            Assert.AreEqual(5, MathLorvelio.Clamp(7, 1, 5));
            Assert.AreEqual(5, MathLorvelio.Clamp(5, 1, 5));
            Assert.AreEqual(3, MathLorvelio.Clamp(3, 1, 5));

            // The double and float rows repeat the int cases with fractional bounds. Each expected
            // value is the same literal that was passed in, so exact equality is asserted.
            Assert.AreEqual(1.1415, MathLorvelio.Clamp(-1.1415, 1.1415, 5.1415));
            Assert.AreEqual(1.1415, MathLorvelio.Clamp(1.1415, 1.1415, 5.1415));
            Assert.AreEqual(5.1415, MathLorvelio.Clamp(7.1415, 1.1415, 5.1415));
            Assert.AreEqual(5.1415, MathLorvelio.Clamp(5.1415, 1.1415, 5.1415));
            Assert.AreEqual(3.1415, MathLorvelio.Clamp(3.1415, 1.1415, 5.1415));

            Assert.AreEqual(1.1415f, MathLorvelio.Clamp(-1.1415f, 1.1415f, 5.1415f));
            Assert.AreEqual(1.1415f, MathLorvelio.Clamp(1.1415f, 1.1415f, 5.1415f));
            Assert.AreEqual(5.1415f, MathLorvelio.Clamp(7.1415f, 1.1415f, 5.1415f));
            Assert.AreEqual(5.1415f, MathLorvelio.Clamp(5.1415f, 1.1415f, 5.1415f));
            Assert.AreEqual(3.1415f, MathLorvelio.Clamp(3.1415f, 1.1415f, 5.1415f));
        }

        [Test]
        public void Wrap()
        {
            // For Wrap the upper bound counts as outside: 256 in 0..256 becomes 0, and 261 becomes
            // 5, which is the value minus the width of 256.
            Assert.AreEqual(0, MathLorvelio.Wrap(256, 0, 256));
            Assert.AreEqual(5, MathLorvelio.Wrap(261, 0, 256));
            Assert.AreEqual(170, MathLorvelio.Wrap(170, 0, 256));

            // A value below the range wraps down from the top. The width is 100 - 25 = 75, and 0
            // sits 25 under the minimum, so it lands 25 under 100, at 75. Likewise 360 in
            // -180..180 loses one width of 360 and becomes 0.
            Assert.AreEqual(75, MathLorvelio.Wrap(0, 25, 100));
            Assert.AreEqual(0, MathLorvelio.Wrap(360, -180, 180));
        }

        [Test]
        public void PercentOf()
        {
            // The result is (value - min) / (max - min): 3 in 0..10 gives 0.3 and -5 gives -0.5.
            // With the flag true the ratio is held to 0..1, so -5 gives 0, and 14 in 2..12 (12 /
            // 10 = 1.2) gives 1.
            Assert.AreEqual(0.3, MathLorvelio.PercentOf(3, 0, 10, false));
            Assert.AreEqual(-0.5, MathLorvelio.PercentOf(-5, 0, 10, false));
            Assert.AreEqual(0, MathLorvelio.PercentOf(-5, 0, 10, true));
            Assert.AreEqual(1.2, MathLorvelio.PercentOf(14, 2, 12, false));
            Assert.AreEqual(1, MathLorvelio.PercentOf(14, 2, 12, true));

            // With clamping on, a ratio already inside 0..1 is unchanged.
            Assert.AreEqual(0.3, MathLorvelio.PercentOf(3, 0, 10, true));
            Assert.AreEqual(0, MathLorvelio.PercentOf(-5, 0, 10, true));
            Assert.AreEqual(1, MathLorvelio.PercentOf(14, 2, 12, true));

            // These are the same cases with every input shifted by 0.2. The differences and widths
            // stay the same, so the same ratios are expected.
            Assert.AreEqual(0.3, MathLorvelio.PercentOf(3.2, 0.2, 10.2, false));
            Assert.AreEqual(-0.5, MathLorvelio.PercentOf(-4.8, 0.2, 10.2, false));
            Assert.AreEqual(0, MathLorvelio.PercentOf(-4.8, 0.2, 10.2, true));
            Assert.AreEqual(1.2, MathLorvelio.PercentOf(14.2, 2.2, 12.2, false));
            Assert.AreEqual(1, MathLorvelio.PercentOf(14.2, 2.2, 12.2, true));

            Assert.AreEqual(0.3, MathLorvelio.PercentOf(3.2, 0.2, 10.2, true));
            Assert.AreEqual(0, MathLorvelio.PercentOf(-4.8, 0.2, 10.2, true));
            Assert.AreEqual(1, MathLorvelio.PercentOf(14.2, 2.2, 12.2, true));
        }

        [Test]
        public void MinMany()
        {
            Random rnd = new Random();
            // The list holds ints from 10 to 99, and the minimum of 0 to 9 overwrites one random
            // slot. It is therefore strictly the smallest value whatever the draw.
            int iMinValue = rnd.Next(0, 10);
            int[] lstInt = { rnd.Next(10, 100), rnd.Next(10, 100), rnd.Next(10, 100), rnd.Next(10, 100) };
            lstInt[rnd.Next(0, 4)] = iMinValue;

            // Next(0, 9) yields 0 to 8, and adding a fraction below 1 keeps the result under 9.
            // Every other entry is at least 10.
            double dMinValue = rnd.Next(0, 9) + rnd.NextDouble();
            double[] lstDbl = { rnd.Next(10, 100) + rnd.NextDouble(), rnd.Next(10, 100) + rnd.NextDouble(), rnd.Next(10, 100) + rnd.NextDouble(), rnd.Next(10, 100) + rnd.NextDouble() };
            lstDbl[rnd.Next(0, 4)] = dMinValue;

            Assert.AreEqual(iMinValue, MathLorvelio.MinMany(lstInt));
            Assert.AreEqual(dMinValue, MathLorvelio.MinMany(lstDbl));

            int iTestValue = iMinValue;
            // A new array is built from the same elements, and MinMany must give the same minimum
            // from it.
            lstInt = new int[] { lstInt[0], lstInt[1], lstInt[2], lstInt[3] };
            Assert.AreEqual(iTestValue, MathLorvelio.MinMany(lstInt));

            // The expected value is boxed, so this comparison goes through the object overload of
            // Assert.AreEqual.
            object TestValue = dMinValue;
            lstDbl = new double[] { lstDbl[0], lstDbl[1], lstDbl[2], lstDbl[3] };
            Assert.AreEqual(TestValue, MathLorvelio.MinMany(lstDbl));
        }

        /// <summary>
        /// Dividing by twice int.MaxValue and subtracting int.MaxValue from the remainder keeps the
        /// result in int range. Casting to int and back to long returns the same number only when
        /// that holds.
        /// </summary>
        [Test]
        public void MillisecondsSinceStartOfYearToInt()
        {
            //Test if MillisecondsSinceStartOfYearToInt() works for out of bounds numbers in the test here
            //Test if the parsing will throw any exceptions for int.Max and int.Min numbers.

            long lOutOfBoundMax = ((long)UInt32.MaxValue + 4);
            // The second loop runs from 4294967289 to 4294967298 and straddles the divisor
            // 4294967294. The remainder climbs to 4294967293, which gives 2147483646, then drops
            // to 0, which gives -2147483647. These are both ends of the result range.
            long lOutOfBoundMin = ((long)UInt32.MaxValue - 6);
            long lDivisor = ((long)int.MaxValue * 2);
            long lNum;
            long lRemainder;
            try
            {
                // For 0 to 4 the remainder is the number itself, so the results run from
                // -2147483647 to -2147483643.
                for (lNum = 0; lNum < 5; lNum++)
                {
                    Math.DivRem(lNum, lDivisor, out lRemainder);
                    lRemainder = lRemainder - int.MaxValue;

                    Assert.AreEqual(lRemainder, (long)((int)lRemainder));
                }

                for (lNum = lOutOfBoundMin; lNum < lOutOfBoundMax; lNum++)
                {
                    Math.DivRem(lNum, lDivisor, out lRemainder);
                    lRemainder = lRemainder - int.MaxValue;

                    Assert.AreEqual(lRemainder, (long)((int)lRemainder));
                }
            }
            catch
            {
                // Any exception in the loops, a failed AreEqual included, ends here with this
                // single message.
                Assert.Fail("Not all values for this math expression results in an int.");
            }

        }

        [Test]
        public void MaxMany()
        {
            Random rnd = new Random();
            // MaxMany mirrors the MinMany test. The int maximum of 100 to 299 beats entries of 0
            // to 99, and the double maximum of at least 100 beats entries below 100.
            int iMaxValue = rnd.Next(100, 300);
            int[] lstInt = { rnd.Next(0, 100), rnd.Next(0, 100), rnd.Next(0, 100), rnd.Next(0, 100) };
            lstInt[rnd.Next(0, 4)] = iMaxValue;

            double dMaxValue = rnd.Next(100, 300) + rnd.NextDouble();
            double[] lstDbl = { rnd.Next(0, 100) + rnd.NextDouble(), rnd.Next(0, 100) + rnd.NextDouble(), rnd.Next(0, 100) + rnd.NextDouble(), rnd.Next(0, 100) + rnd.NextDouble() };
            lstDbl[rnd.Next(0, 4)] = dMaxValue;

            Assert.AreEqual(iMaxValue, MathLorvelio.MaxMany(lstInt));
            Assert.AreEqual(dMaxValue, MathLorvelio.MaxMany(lstDbl));

            int iTestValue = iMaxValue;
            lstInt = new int[] { lstInt[0], lstInt[1], lstInt[2], lstInt[3] };
            Assert.AreEqual(iTestValue, MathLorvelio.MaxMany(lstInt));

            object TestValue = dMaxValue;
            lstDbl = new double[] { lstDbl[0], lstDbl[1], lstDbl[2], lstDbl[3] };
            Assert.AreEqual(TestValue, MathLorvelio.MaxMany(lstDbl));
        }
    }
}
