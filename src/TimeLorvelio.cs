using System;
using System.Text;

namespace TorlaBex
{
    /// <summary>
    /// Time formatting helpers that use local time from DateTime.Now.
    /// </summary>
    public class TimeLorvelio
    {
        public enum Unit
        {
            Year,
            Month,
            Day,
            Hour,
            Minute,
            Second,
            Millisecond,
            Unselected, //Use this if not used
            Generalization //Generalizations      
        }

        /// <summary>
        /// Returns the fraction of an hour until the next :00 or :30; e.g. at 10:17:30 it gives (13
        /// - 0.5) / 60 = 0.2083.
        /// </summary>
        public static double TimeInHoursToHalfHour()
        {
            int remainder;
            // DateTime.Now is read once, so the minute and the second come from the same moment.
            DateTime dtNow = DateTime.Now;
            Math.DivRem(dtNow.Minute, 30, out remainder);
            return ((30 - remainder) - (dtNow.Second / 60d)) / 60d;
        }

        /// <summary>
        /// [short date] [short time]
        /// </summary>
        public static string GetDateNowFormatted()
        {
            DateTime dtNow = DateTime.Now;
            return dtNow.ToShortDateString() + " " + dtNow.ToShortTimeString();
        }

        /// <summary>
        /// Will display the largest units first, at most 2 of them, skipping units that are zero.
        /// Example: "2 hours 3 minutes" instead of "2 hours 3 minutes 0 seconds"
        /// </summary>
        public static string GetTimeSinceFormatted(TimeSpan ts, bool bAbbrivated)
        {
            return GetTimeSinceFormatted(ts, bAbbrivated, 2, TimeLorvelio.Unit.Unselected);
        }

        /// <summary>
        /// Will display the largest units first, at most iMaxDisplayTypes of them (all if negative), skipping units that are zero.
        /// Example: "2 hours 3 minutes 4 seconds" instead of "2 hours 3 minutes 4 seconds 0 milliseconds"
        /// </summary>
        public static string GetTimeSinceFormatted(TimeSpan ts, bool bAbbrivated, int iMaxDisplayTypes)
        {
            return GetTimeSinceFormatted(ts, bAbbrivated, iMaxDisplayTypes, TimeLorvelio.Unit.Unselected);
        }

        /// <summary>
        /// Will display the largest units first, at most iMaxDisplayTypes of them (all if negative), skipping units that are zero
        /// and stopping after eMinUnit once something has been shown.
        /// Example: "2 hours 3 minutes 4 seconds" instead of "2 hours 3 minutes 4 seconds 0 milliseconds"
        /// With Unit.Generalization a phrase is returned instead, e.g. "about a month ago" instead of "32 days":
        /// 
        /// if less than 30 seconds, return just now
        /// if less than a minute, return a bit ago
        /// if less than 30 minutes, return less than a half hour ago
        /// if less than an hour, return less than an hour ago
        /// if less than a day, return in the last 24 hours
        /// if less than 5 days, return more than a day ago
        /// if less than 9 days, return about a week ago
        /// if less than 25 days, return more than a week ago
        /// if less than 36 days, return about a month ago
        /// if less than 50 days, return more than a month ago
        /// if less than 170 days, return several months ago
        /// if less than 350 days, return over half a year ago
        /// if less than 390 days, return about a year ago
        /// otherwise, return more than a year ago
        /// </summary>
        public static string GetTimeSinceFormatted(TimeSpan ts, bool bAbbrivated, int iMaxDisplayTypes, TimeLorvelio.Unit eMinUnit)
        {
            int iUnitCount = 0;
            StringBuilder sb = new StringBuilder();
            int iUnitBreak;

            // 8 is at least the number of unit steps (years through milliseconds plus ticks), so
            // it acts as "no limit".
            if (iMaxDisplayTypes < 0)
                iMaxDisplayTypes = 8;

            // iUnitBreak counts how many unit steps may still produce output; Generalization uses
            // 0, which skips every unit and goes to the phrase.
            switch (eMinUnit)
            {
                case TimeLorvelio.Unit.Generalization:
                    iUnitBreak = 0;
                    break;
                case TimeLorvelio.Unit.Year:
                    iUnitBreak = 1;
                    break;
                case TimeLorvelio.Unit.Month:
                    iUnitBreak = 2;
                    break;
                case TimeLorvelio.Unit.Day:
                    iUnitBreak = 3;
                    break;
                case TimeLorvelio.Unit.Hour:
                    iUnitBreak = 4;
                    break;
                case TimeLorvelio.Unit.Minute:
                    iUnitBreak = 5;
                    break;
                case TimeLorvelio.Unit.Second:
                    iUnitBreak = 6;
                    break;
                case TimeLorvelio.Unit.Millisecond:
                    iUnitBreak = 7;
                    break;
                // Unselected and any unknown value allow all seven units down to milliseconds.
                default:
                    iUnitBreak = 7;
                    break;
            }

            // Years and months are fixed at 365 and 30 days, not calendar lengths; e.g. 400 days
            // shows as 1 year 1 month 5 days.
            int iLocalTotalDays = (int)Math.Floor(ts.TotalDays);
            if (iLocalTotalDays >= 365 && iUnitCount < iMaxDisplayTypes && iUnitBreak != 0)
            {
                iUnitCount++;
                int iLocalYears = Math.DivRem(iLocalTotalDays, 365, out iLocalTotalDays);
                sb.Append(" ");
                sb.Append(iLocalYears);
                if (bAbbrivated)     sb.Append("Y");
                else if (iLocalYears > 1) sb.Append(" years");
                else sb.Append(" year");
            }
            // Every step counts down the break even when nothing was shown; while output is empty
            // the budget does not run out, so the first nonzero unit still appears.
            UnitBreakCheck(ref iUnitBreak, sb.Length);

            if (iLocalTotalDays >= 30 && iUnitCount < iMaxDisplayTypes && iUnitBreak > 0)
            {
                iUnitCount++;
                int iLocalMonths = Math.DivRem(iLocalTotalDays, 30, out iLocalTotalDays);
                sb.Append(" ");
                sb.Append(iLocalMonths);
                if (bAbbrivated)     sb.Append("M");
                else if (iLocalMonths > 1) sb.Append(" months");
                else sb.Append(" month");
            }
            UnitBreakCheck(ref iUnitBreak, sb.Length);

            if (iLocalTotalDays >= 1 && iUnitCount < iMaxDisplayTypes && iUnitBreak > 0)
            {
                iUnitCount++;
                sb.Append(" ");
                sb.Append(iLocalTotalDays);
                if (bAbbrivated)    sb.Append("d");
                else if (iLocalTotalDays > 1) sb.Append(" days");
                else sb.Append(" day");
            }
            UnitBreakCheck(ref iUnitBreak, sb.Length);

            // Hours, minutes and seconds come from the TimeSpan components, not from the leftover
            // days, which already excluded them.
            if (ts.TotalHours >= 1 && ts.Hours != 0 && iUnitCount < iMaxDisplayTypes && iUnitBreak > 0)
            {
                iUnitCount++;
                sb.Append(" ");
                sb.Append(ts.Hours);
                if (bAbbrivated)    sb.Append("h");
                else if (ts.Hours > 1) sb.Append(" hours");
                else sb.Append(" hour");
            }
            UnitBreakCheck(ref iUnitBreak, sb.Length);

            if (ts.TotalMinutes >= 1 && ts.Minutes != 0 && iUnitCount < iMaxDisplayTypes && iUnitBreak > 0)
            {
                iUnitCount++;
                sb.Append(" ");
                sb.Append(ts.Minutes);
                if (bAbbrivated)    sb.Append("m");
                else if (ts.Minutes > 1) sb.Append(" minutes");
                else sb.Append(" minute");
            }
            UnitBreakCheck(ref iUnitBreak, sb.Length);

            if (ts.TotalSeconds >= 1 && ts.Seconds != 0 && iUnitCount < iMaxDisplayTypes && iUnitBreak > 0)
            {
                iUnitCount++;
                sb.Append(" ");
                sb.Append(ts.Seconds);
                if (bAbbrivated)    sb.Append("s");
                else if (ts.Seconds > 1) sb.Append(" seconds");
                else sb.Append(" second");
            }
            UnitBreakCheck(ref iUnitBreak, sb.Length);

            if (ts.TotalMilliseconds >= 1 && ts.Milliseconds != 0 && iUnitCount < iMaxDisplayTypes && iUnitBreak > 0)
            {
                iUnitCount++;
                sb.Append(" ");
                sb.Append(ts.Milliseconds);
                if (bAbbrivated)    sb.Append("ms");
                else if (ts.Milliseconds > 1) sb.Append(" milliseconds");
                else sb.Append(" millisecond");
            }
            UnitBreakCheck(ref iUnitBreak, sb.Length);

            // A span under one millisecond has no units, so ticks are shown; ts.Ticks here is the
            // whole span.
            if (iUnitBreak > 0 && sb.Length == 0 && iUnitCount < iMaxDisplayTypes)
            {
                sb.Append(ts.Ticks);
                if (bAbbrivated)    sb.Append("t");
                else if (ts.Ticks > 1) sb.Append(" ticks");
                else sb.Append(" tick");
            }

            // This is reached for Generalization, for a zero span, and for negative spans, which
            // match "just now".
            if (sb.Length == 0)
            {
                if (ts.TotalSeconds < 30) sb.Append("just now");
                else if (ts.TotalSeconds < 60) sb.Append("a bit ago");
                else if (ts.TotalMinutes < 30) sb.Append("less than a half hour ago");
                else if (ts.TotalMinutes < 60) sb.Append("less than an hour ago");
                else if (ts.TotalHours < 24) sb.Append("in the last 24 hours");
                else if (ts.TotalDays < 5) sb.Append("more than a day ago");
                else if (ts.TotalDays < 9) sb.Append("about a week ago");
                else if (ts.TotalDays < 25) sb.Append("more than a week ago");
                else if (ts.TotalDays < 36) sb.Append("about a month ago");
                else if (ts.TotalDays < 50) sb.Append("more than a month ago");
                else if (ts.TotalDays < 170) sb.Append("several months ago");
                else if (ts.TotalDays < 350) sb.Append("over half a year ago");
                else if (ts.TotalDays < 390) sb.Append("about a year ago");
                else sb.Append("more than a year ago");
            }

            // Every unit is prefixed with a space, so Trim drops the leading one.
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Counts down the unit budget, but refunds the step while no output exists, so the break
        /// never stops output before a unit is shown.
        /// </summary>
        private static void UnitBreakCheck(ref int iUnitBreak, int iOutputLength)
        {
            iUnitBreak--;
            if (iUnitBreak == 0 && iOutputLength == 0)
                iUnitBreak++;
        }
    }
}
