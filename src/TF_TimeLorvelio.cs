/*
 * Exercises TimeLorvelio's half-hour countdown, its current date string and its time-since
 * formatter. Random spans of several sizes run through every option and Unit and are only printed.
 * Fixed spans pin exact strings, including the unit limit, the smallest shown unit and the phrase
 * used for Generalization.
 */
using System;
using NUnit.Framework;
using System.Text;

namespace TorlaBex
{
    /// <summary>
    /// These tests print formatted times for manual inspection; the fixed spans and the ranges of
    /// the time-of-day helpers are asserted.
    /// </summary>
    [TestFixture]
    public class TF_TimeLorvelio
    {
        [Test]
        public void TimeInHoursToHalfHour()
        {
            double dHourTill = TimeLorvelio.TimeInHoursToHalfHour();
            StringBuilder sb = new StringBuilder();
            sb.Append("Time to half hour: ");
            sb.Append(Environment.NewLine);
            sb.Append("In minutes: ");
            sb.Append(Math.Round(dHourTill * 60, 2));
            sb.Append("m");
            sb.Append(Environment.NewLine);
            sb.Append("In hours:   ");
            sb.Append(dHourTill);

            Console.WriteLine(sb.ToString());
            // The value is ((30 - minute % 30) - second / 60) / 60. At 10:47:30 that is (13 - 0.5)
            // / 60 ≈ 0.208 hours. At a whole half hour it is exactly 0.5, and the seconds term
            // stays under 1, so it never reaches 0.
            Assert.That(dHourTill, Is.GreaterThan(0).And.LessThanOrEqualTo(0.5));
        }

        [Test]
        public void GetDateNowFormatted()
        {
            StringBuilder sb = new StringBuilder();
            string sValue = TimeLorvelio.GetDateNowFormatted();
            sb.Append(sValue);
            Console.WriteLine(sb.ToString());
            // Both the formatting and DateTime.Parse use the current culture, so the string parses
            // back. Short time drops the seconds, hence the one-minute tolerance.
            Assert.That(DateTime.Parse(sValue), Is.EqualTo(DateTime.Now).Within(1).Minutes);
        }

        [Test]
        public void GetTimeSinceFormatted()
        {
            Random rnd = new Random();
            //All values are set to something to allow all of the values
            TimeSpan ts = new TimeSpan(rnd.Next(400, 1000), rnd.Next(24), rnd.Next(60), rnd.Next(60), rnd.Next(1000));
            GetTimeSinceFormated_Print(ts);
            // 32 to 44 days give a month plus days, with minutes zero. The next span has zero
            // hours and seconds so that skipped units show, and the last span stays under a day.
            ts = new TimeSpan(rnd.Next(32, 45), rnd.Next(24), 0, rnd.Next(60), rnd.Next(1000));
            GetTimeSinceFormated_Print(ts);
            ts = new TimeSpan(rnd.Next(8, 13), 0, rnd.Next(60), 0, rnd.Next(1000));
            GetTimeSinceFormated_Print(ts);
            ts = new TimeSpan(0, rnd.Next(24), rnd.Next(60), rnd.Next(60), rnd.Next(1000));
            GetTimeSinceFormated_Print(ts);
        }

        [Test]
        public void GetTimeSinceFormatted_FixedSpans()
        {
            // 365 days is exactly 1 year with no days left, so only one unit prints. 364 days
            // splits into 12 months of 30 days (360) plus 4.
            Assert.AreEqual("1 year", TimeLorvelio.GetTimeSinceFormatted(TimeSpan.FromDays(365), false));
            Assert.AreEqual("12 months 4 days", TimeLorvelio.GetTimeSinceFormatted(TimeSpan.FromDays(364), false));

            TimeSpan ts = new TimeSpan(400, 2, 3, 4, 5);
            // 400 days gives 1 year, and the remaining 35 days give 1 month. The default limit of
            // two units stops the output there.
            Assert.AreEqual("1 year 1 month", TimeLorvelio.GetTimeSinceFormatted(ts, false));
            Assert.AreEqual("1Y 1M 5d 2h", TimeLorvelio.GetTimeSinceFormatted(ts, true, 4));
            // A negative limit allows all seven units.
            Assert.AreEqual("1 year 1 month 5 days 2 hours 3 minutes 4 seconds 5 milliseconds", TimeLorvelio.GetTimeSinceFormatted(ts, false, -1));

            // Minute starts the break counter at 5. It drops once after each unit step and reaches
            // 0 after minutes, so seconds are skipped. If nothing had been shown yet, the counter
            // would go back to 1 and the next unit would still print.
            Assert.AreEqual("2 hours 3 minutes", TimeLorvelio.GetTimeSinceFormatted(new TimeSpan(2, 3, 4), false, -1, TimeLorvelio.Unit.Minute));
            // Generalization skips every unit, so the phrase table answers: 40 days is under 50,
            // which gives this text.
            Assert.AreEqual("more than a month ago", TimeLorvelio.GetTimeSinceFormatted(TimeSpan.FromDays(40), false, -1, TimeLorvelio.Unit.Generalization));
        }

        private void GetTimeSinceFormated_Print(TimeSpan ts)
        {
            // Each label is padded to 25 characters so that the results line up in one column.
            int iPad = 25;
            StringBuilder sb = new StringBuilder();

            sb.Append("false ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, false));
            sb.Append(Environment.NewLine);

            sb.Append("true ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true));
            sb.Append(Environment.NewLine);

            sb.Append("false, 4 ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, false, 4));
            sb.Append(Environment.NewLine);

            sb.Append("true, 4 ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, 4));
            sb.Append(Environment.NewLine);

            sb.Append("true, -1, Year ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Year));
            sb.Append(Environment.NewLine);

            sb.Append("true, -1, Month ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Month));
            sb.Append(Environment.NewLine);
            sb.Append("true, -1, Day ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Day));
            sb.Append(Environment.NewLine);
            sb.Append("true, -1, Hour ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Hour));
            sb.Append(Environment.NewLine);

            sb.Append("true, -1, Minute ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Minute));
            sb.Append(Environment.NewLine);

            sb.Append("true, -1, Second ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Second));
            sb.Append(Environment.NewLine);

            sb.Append("true, -1, Millisecond ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Millisecond));
            sb.Append(Environment.NewLine);

            sb.Append("true, -1, Unselected ".PadRight(iPad));
            // Unselected takes the default break of 7, the same as Millisecond. A span with
            // nothing else to show then falls back to ticks.
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Unselected));
            sb.Append(Environment.NewLine);

            sb.Append("true, -1, Generalization ".PadRight(iPad));
            sb.Append(TimeLorvelio.GetTimeSinceFormatted(ts, true, -1, TimeLorvelio.Unit.Generalization));
            sb.Append(Environment.NewLine);

            Console.WriteLine(sb.ToString());
        }
    }
}
