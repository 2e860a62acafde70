using System;

namespace TorlaBex
{
    /// <summary>
    /// Which amounts a set of coins can pay exactly. "Wild" coins may be taken any number of times
    /// per denomination up to a total coin limit; "assigned" coins come in fixed counts.
    /// </summary>
    public static class Currency
    {
        public static bool LimitedWildCoins_IsCountable_ToValue(int iValue, int iMaxCoins, int[] iaCoins)
        {
            return FewestWildCoins(iValue, iaCoins)[iValue] <= iMaxCoins;
        }

        /// <summary>
        /// True when every amount from 1 to iValue can be paid with at most iMaxCoins coins.
        /// </summary>
        public static bool LimitedWildCoins_IsCountable_UpToValue(int iValue, int iMaxCoins, int[] iaCoins)
        {
            int[] iaFewest = FewestWildCoins(iValue, iaCoins);
            for (int iAmount = 1; iAmount <= iValue; iAmount++)
                if (iaFewest[iAmount] > iMaxCoins) return false;
            return true;
        }

        /// <summary>
        /// The largest N such that every amount from 1 to N can be paid with at most iMaxCoins
        /// coins. No amount past iMaxCoins times the largest coin can be paid, which bounds the
        /// search.
        /// </summary>
        public static int LimitedWildCoins_MaxCountable_UpToValue(int iMaxCoins, int[] iaCoins)
        {
            int[] iaFewest = FewestWildCoins(iMaxCoins * MathLorvelio.MaxMany(iaCoins) + 1, iaCoins);
            int iAmount = 1;
            while (iaFewest[iAmount] <= iMaxCoins) iAmount++;
            return iAmount - 1;
        }

        /// <summary>
        /// iaCounts[i] coins of value iaValues[i]: the largest N such that every amount from 1 to
        /// N can be paid from them, 0 when 1 cannot.
        /// </summary>
        public static int LimitedAssignedCoins_MaxCountable_UpToValue(int[] iaCounts, int[] iaValues)
        {
            int iTotal = 0;
            for (int iCoin = 0; iCoin < iaCounts.Length; iCoin++)
                iTotal += iaCounts[iCoin] * iaValues[iCoin];

            // Each coin is added once, walking down so that it is not reused within its own step.
            bool[] baPayable = new bool[iTotal + 2];
            baPayable[0] = true;
            for (int iCoin = 0; iCoin < iaCounts.Length; iCoin++)
                for (int iCount = 0; iCount < iaCounts[iCoin]; iCount++)
                    for (int iAmount = iTotal - iaValues[iCoin]; iAmount >= 0; iAmount--)
                        if (baPayable[iAmount]) baPayable[iAmount + iaValues[iCoin]] = true;

            int iMax = 0;
            while (baPayable[iMax + 1]) iMax++;
            return iMax;
        }

        /// <summary>
        /// The fewest coins that pay each amount from 0 to iValue, int.MaxValue where none can.
        /// </summary>
        private static int[] FewestWildCoins(int iValue, int[] iaCoins)
        {
            int[] iaFewest = new int[iValue + 1];
            for (int iAmount = 1; iAmount <= iValue; iAmount++)
            {
                iaFewest[iAmount] = int.MaxValue;
                foreach (int iCoin in iaCoins)
                    if (iCoin <= iAmount && iaFewest[iAmount - iCoin] != int.MaxValue)
                        iaFewest[iAmount] = Math.Min(iaFewest[iAmount], iaFewest[iAmount - iCoin] + 1);
            }
            return iaFewest;
        }
    }
}
