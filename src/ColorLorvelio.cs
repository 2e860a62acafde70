using System;
using System.Drawing;

namespace TorlaBex
{
    public static class ColorLorvelio
    {
        /// <summary>
        /// Mixes inside the RGB colour cube: each of A, R, G and B is the mean of that channel over
        /// all the colours given, halves rounded up, so a colour given n times weighs n times.
        /// </summary>
        public static Color CubeMix(Color[] caColors)
        {
            int iA = 0, iR = 0, iG = 0, iB = 0;
            foreach (Color cColor in caColors)
            {
                iA += cColor.A;
                iR += cColor.R;
                iG += cColor.G;
                iB += cColor.B;
            }

            double dCount = caColors.Length;
            return Color.FromArgb(
                (int)Math.Round(iA / dCount, MidpointRounding.AwayFromZero),
                (int)Math.Round(iR / dCount, MidpointRounding.AwayFromZero),
                (int)Math.Round(iG / dCount, MidpointRounding.AwayFromZero),
                (int)Math.Round(iB / dCount, MidpointRounding.AwayFromZero));
        }

        public static Color CubeMix(Color cFirst, Color cSecond)
        {
            return CubeMix(new Color[] { cFirst, cSecond });
        }
    }
}
