/*
 * NUnit fixture that prints ColorLorvelio.CubeMix results for a few color lists to the console;
 * with no assertions, the test passes unless a call throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;

namespace TorlaBex
{
    [TestFixture]
    public class TF_Color
    {
        [Test]
        public void CubeMix()
        {
            List<System.Drawing.Color> lColors = new List<System.Drawing.Color>();
            lColors.Add(System.Drawing.Color.Red);
            lColors.Add(System.Drawing.Color.Green);
            Console.WriteLine(ColorLorvelio.CubeMix(lColors.ToArray()).ToString());
            // The same red and green pair goes through the two-argument overload, so its output
            // sits next to the array form's.
            Console.WriteLine(ColorLorvelio.CubeMix(lColors[0], lColors[1]).ToString());
            // A fresh list of five: red, then white repeated four times.
            lColors = new List<System.Drawing.Color>();
            lColors.Add(System.Drawing.Color.Red);
            lColors.Add(System.Drawing.Color.White);
            lColors.Add(System.Drawing.Color.White);
            lColors.Add(System.Drawing.Color.White);
            lColors.Add(System.Drawing.Color.White);
            Console.WriteLine(ColorLorvelio.CubeMix(lColors.ToArray()).ToString());
        }
    }
}
