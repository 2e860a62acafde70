/*
 * NUnit tests for colour mixing. CubeMix is checked against fixed results through its array
 * overload and its two-colour overload. A hue-mixing table is printed for every pair of hues in
 * 30-degree steps, with no assertion on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NUnit.Framework;
using System.Drawing;

namespace TorlaBex
{
    [TestFixture]
    public class TF_ColorLorvelio
    {
        [Test]
        public void CubeMix()
        {
            List<Color> lColors = new List<Color>();
            lColors.Add(Color.Red);
            lColors.Add(Color.Green);
            Console.WriteLine(ColorLorvelio.CubeMix(lColors.ToArray()).ToString());
            Console.WriteLine(ColorLorvelio.CubeMix(lColors[0], lColors[1]).ToString());
            // The expected channels equal the per-channel mean of Red (255,0,0) and Green
            // (0,128,0): R is 127.5, shown as 128, G is 64 and B is 0.
            Assert.AreEqual(Color.FromArgb(255, 128, 64, 0), ColorLorvelio.CubeMix(lColors.ToArray()));
            Assert.AreEqual(Color.FromArgb(255, 128, 64, 0), ColorLorvelio.CubeMix(lColors[0], lColors[1]));


            lColors = new List<Color>();
            lColors.Add(Color.Red);
            lColors.Add(Color.White);
            lColors.Add(Color.White);
            lColors.Add(Color.White);
            lColors.Add(Color.White);
            Console.WriteLine(ColorLorvelio.CubeMix(lColors.ToArray()).ToString());
            // This is again the per-channel mean: G and B are 4 × 255 / 5 = 204.
            Assert.AreEqual(Color.FromArgb(255, 255, 204, 204), ColorLorvelio.CubeMix(lColors.ToArray()));
        }

        [Test]
        public void HSBMixHue()
        {
            StringBuilder sbLog = new StringBuilder();
            double dMixBy = 0.5;
            for (int iA = 0; iA <= 360; iA+= 30)
            {
                for (int iB = 0; iB <= 360; iB += 30)
                {
                    double dMin = Math.Min(iA, iB);
                    double dMax = Math.Max(iA, iB);

                    // dLowE is the smaller hue moved one turn up, so dReverseDiff is the distance
                    // going the other way through 360. For 330 and 30 it is 390 − 330 = 60,
                    // against a direct 300.
                    double dLowE = dMin + 360;
                    double dTrueDiff = dMax - dMin;
                    double dReverseDiff = dLowE - dMax;
                    double dVal = 0;

                    // Ties such as 0 and 180 take the else branch. With dMixBy at 0.5, dMixBy and
                    // 1 − dMixBy are equal, so the iA < iB split only changes results for other
                    // mix values.
                    if (dTrueDiff < dReverseDiff)
                    {
                        if (iA < iB)
                            dVal = MathLorvelio.PercentTo(dMixBy, dMin, dMax, true);
                        else
                            dVal = MathLorvelio.PercentTo(1 - dMixBy, dMin, dMax, true);
                    }
                    else
                    {
                        if (iA < iB)
                            dVal = MathLorvelio.PercentTo(1 - dMixBy, dMax, dLowE, true);
                        else
                            dVal = MathLorvelio.PercentTo(dMixBy, dMax, dLowE, true);
                    }
                    dVal = MathLorvelio.Wrap(dVal, 0, 360);

                    sbLog.Append(dVal);
                    sbLog.Append("\t");
                }
                sbLog.Append(Environment.NewLine);
            }
            Console.Write(sbLog.ToString());
        }
    }
}
