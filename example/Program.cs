/*
 * Runs one example call into each of several TorlaBex helpers and prints each result to the
 * console.
 */
using System;
using System.Drawing;
using Newtonsoft.Json.Linq;

namespace TorlaBex.Example
{
    public static class Program
    {
        public static void Main()
        {
            Die oDie = new Die(6, 3, 2);
            Console.WriteLine(oDie.ToStringSet() + " rolled " + oDie.Roll(new Random()));

            Console.WriteLine(TimeLorvelio.GetTimeSinceFormatted(new TimeSpan(400, 2, 3, 4, 5), false));

            JObject oSettings = JObject.Parse("{\"db\": {\"Servers\": [{\"host\": \"localhost\"}]}}");
            Console.WriteLine("host: " + JSONLorvelio.JSONGetDeepSetting(oSettings, "db|Servers|host"));

            bool isByte;
            byte bValue = GetObject.ByteValue("300", out isByte);
            Console.WriteLine("\"300\" as a byte: " + bValue + " (in range: " + isByte + ")");

            int[] iaCoins = new int[] { 1, 5, 10, 20 };
            // Every amount from 1 to 58 takes at most seven of these coins (58 is
            // 20+20+10+5+1+1+1), while 59 needs eight, so 58 is printed.
            Console.WriteLine("7 coins of {1, 5, 10, 20} pay every amount up to " + Currency.LimitedWildCoins_MaxCountable_UpToValue(7, iaCoins));

            // Red (255,255,0,0) and Green (255,0,128,0) average, halves rounded up, to A 255, R
            // 128, G 64, B 0.
            Console.WriteLine(ColorLorvelio.CubeMix(Color.Red, Color.Green));
        }
    }
}
