using System;
using System.Linq;

namespace TorlaBex
{
    public static class MathLorvelio
    {
        public static int Clamp(int iValue, int iMin, int iMax)
        {
            if (iValue < iMin) return iMin;
            if (iValue > iMax) return iMax;
            return iValue;
        }

        public static double Clamp(double dValue, double dMin, double dMax)
        {
            if (dValue < dMin) return dMin;
            if (dValue > dMax) return dMax;
            return dValue;
        }

        public static float Clamp(float fValue, float fMin, float fMax)
        {
            if (fValue < fMin) return fMin;
            if (fValue > fMax) return fMax;
            return fValue;
        }

        /// <summary>
        /// Brings the value into [dMin, dMax), the max exclusive, from either side: 261 in [0, 256)
        /// is 5, and 0 in [25, 100) is 75.
        /// </summary>
        public static double Wrap(double dValue, double dMin, double dMax)
        {
            double dRange = dMax - dMin;
            return dValue - dRange * Math.Floor((dValue - dMin) / dRange);
        }

        /// <summary>
        /// Where the value lies between min and max, as (value - min) / (max - min); bClamp holds
        /// it to 0..1.
        /// </summary>
        public static double PercentOf(double dValue, double dMin, double dMax, bool bClamp)
        {
            double dPercent = (dValue - dMin) / (dMax - dMin);
            if (bClamp) return Clamp(dPercent, 0d, 1d);
            return dPercent;
        }

        /// <summary>
        /// The inverse of PercentOf: min + percent * (max - min); bClamp holds it between min and
        /// max.
        /// </summary>
        public static double PercentTo(double dPercent, double dMin, double dMax, bool bClamp)
        {
            if (bClamp) dPercent = Clamp(dPercent, 0d, 1d);
            return dMin + dPercent * (dMax - dMin);
        }

        public static int MinMany(int[] iaValues)
        {
            return iaValues.Min();
        }

        public static double MinMany(double[] daValues)
        {
            return daValues.Min();
        }

        public static int MaxMany(int[] iaValues)
        {
            return iaValues.Max();
        }

        public static double MaxMany(double[] daValues)
        {
            return daValues.Max();
        }
    }
}
