using System;
using System.Collections.Generic;
using System.Linq;
using NUnit.Framework;

namespace TorlaBex
{
    /// <summary>
    /// Nothing here asserts; each test only writes blended colours to the console, so it passes
    /// unless CubeMix throws and a person must read the output.
    /// </summary>
    [TestFixture]
    public class TF_Color
    {
        [Test]
        public void CubeMix()
        {
            List<System.Drawing.Color> cs = new List<System.Drawing.Color>();
            cs.Add(System.Drawing.Color.Red);
            cs.Add(System.Drawing.Color.Green);
            // Both forms get Red and Green, so these two printed lines can be compared with each
            // other.
            Console.WriteLine(ColorLorvelio.CubeMix(cs.ToArray()).ToString());
            Console.WriteLine(ColorLorvelio.CubeMix(cs[0], cs[1]).ToString());
            // Red with four Whites goes only through the array form.
            cs = new List<System.Drawing.Color>();
            cs.Add(System.Drawing.Color.Red);
            cs.Add(System.Drawing.Color.White);
            cs.Add(System.Drawing.Color.White);
            cs.Add(System.Drawing.Color.White);
            cs.Add(System.Drawing.Color.White);
            Console.WriteLine(ColorLorvelio.CubeMix(cs.ToArray()).ToString());
        }
    }
}
