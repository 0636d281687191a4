/*
 * Turns the span from dateTime to currentDatetime into a localized, rounded "ago" phrase. Branches
 * test the largest unit first, down to seconds, and the first match returns. A unit rounds up to
 * the next count once its remainder passes a cutoff, and string.Format puts the count into a
 * Strings resource. Each test reads only the whole Days, Hours, Minutes or Seconds component of
 * the span.
 */
using VelriNia.Localization;
using System;

namespace VelriNia.Manager.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Day counts per unit, plus cutoffs. Twenty is an hour cutoff and Fifty is both a minute
        /// and a second cutoff. FiveDays is also the week-remainder cutoff and the five-second
        /// cutoff.
        /// </summary>
        private const int Year = 365;
        private const int HalfOfYear = 183;
        private const int Month = 30;
        private const int HalfOfMonth = 15;
        private const int Week = 7;
        private const int FiveDays = 5;
        private const int Twenty = 20;
        private const int Fifty = 50;
        private const int ElevenMonthsToDays = 334;

        /// <summary>
        /// If dateTime is later than currentDatetime, the span is negative and all its components
        /// are zero or below. Every test then fails until Seconds &lt;= 5, so the result is just
        /// now.
        /// </summary>
        public static string GetUserFriendlyTime(this DateTime dateTime, DateTime currentDatetime)
        {
            TimeSpan timeSpan = currentDatetime - dateTime;

            if (timeSpan.Days > DateTimeExtensions.Year)
            {
                int dateFromNow = timeSpan.Days / DateTimeExtensions.Year;

                // Example: 600 days is 1 year with remainder 235, which is over 183, so it rounds
                // up to about 2 years. 400 days leaves 35 and reads as about a year ago.
                if (timeSpan.Days % DateTimeExtensions.Year <= DateTimeExtensions.HalfOfYear)
                {
                    if (dateFromNow != 1)
                    {
                        return string.Format(Strings.TimeTextCountYearsAgo, dateFromNow);
                    }
                    else
                    {
                        return Strings.TimeTextAboutYearAgo;
                    }
                }
                else
                {
                    return string.Format(Strings.TimeTextAboutYearsAgo, ++dateFromNow);
                }
            }

            // Spans of 335 to 365 days read as about a year. This includes exactly 365, which the
            // year test above excludes.
            if (timeSpan.Days > ElevenMonthsToDays)
            {
                return Strings.TimeTextAboutYearAgo;
            }

            if (timeSpan.Days > Month)
            {
                int dateFromNow = timeSpan.Days / DateTimeExtensions.Month;

                // Example: 50 days is 1 month with remainder 20, which is over 15, giving about 2
                // months. 300 days is exactly 10 months.
                if (timeSpan.Days % DateTimeExtensions.Month <= DateTimeExtensions.HalfOfMonth)
                {
                    if (dateFromNow != 1)
                    {
                        return string.Format(Strings.TimeTextCountMonthsAgo, dateFromNow);
                    }
                    else
                    {
                        return Strings.TimeTextAboutMonthAgo;
                    }
                }
                else
                {
                    return string.Format(Strings.TimeTextAboutMonthsAgo, ++dateFromNow);
                }
            }
            if (timeSpan.Days > DateTimeExtensions.Week)
            {
                int dateFromNow = timeSpan.Days / DateTimeExtensions.Week;

                // Only a remainder of 6 rounds up. 20 days is 2 weeks plus 6, giving about 3
                // weeks, while 10 days reads as about a week.
                if (timeSpan.Days % DateTimeExtensions.Week <= DateTimeExtensions.FiveDays)
                {
                    if (dateFromNow != 1)
                    {
                        return string.Format(Strings.TimeTextCountWeeksAgo, dateFromNow);
                    }
                    else
                    {
                        return Strings.TimeTextAboutWeekAgo;
                    }
                }
                else
                {
                    return string.Format(Strings.TimeTextAboutWeeksAgo, ++dateFromNow);
                }
            }
            // Spans of six and seven days land here.
            if (timeSpan.Days > DateTimeExtensions.FiveDays)
            {
                return Strings.TimeTextAboutWeekAgo;
            }
            if (timeSpan.Days > 0)
            {
                // Past 20 hours the day count rounds up, so 2 days 21 hours gives about 3 days.
                if (timeSpan.Hours <= DateTimeExtensions.Twenty)
                {
                    if (timeSpan.Days != 1)
                    {
                        return string.Format(Strings.TimeTextCountDaysAgo, timeSpan.Days);
                    }
                    else
                    {
                        return Strings.TimeTextAboutDayAgo;
                    }
                }
                else
                {
                    return string.Format(Strings.TimeTextAboutDaysAgo, timeSpan.Days + 1);
                }
            }
            // With zero whole days, 21 to 23 hours reads as about a day.
            if (timeSpan.Hours > DateTimeExtensions.Twenty)
            {
                return Strings.TimeTextAboutDayAgo;
            }
            if (timeSpan.Hours > 0)
            {
                // Past 50 minutes the hour count rounds up, so 3 h 55 min gives about 4 hours.
                if (timeSpan.Minutes <= Fifty)
                {
                    if (timeSpan.Hours != 1)
                    {
                        return string.Format(Strings.TimeTextCountHoursAgo, timeSpan.Hours);
                    }
                    else
                    {
                        return Strings.TimeTextAboutHourAgo;
                    }
                }
                else
                {
                    return string.Format(Strings.TimeTextAboutHoursAgo, timeSpan.Hours + 1);
                }
            }
            if (timeSpan.Minutes > Fifty)
            {
                return Strings.TimeTextAboutHourAgo;
            }
            if (timeSpan.Minutes > 0)
            {
                // Minutes round up the same way once the seconds pass 50.
                if (timeSpan.Seconds <= DateTimeExtensions.Fifty)
                {
                    if (timeSpan.Minutes != 1)
                    {
                        return string.Format(Strings.TimeTextCountMinutesAgo, timeSpan.Minutes);
                    }
                    else
                    {
                        return Strings.TimeTextAboutMinuteAgo;
                    }
                }
                else
                {
                    return string.Format(Strings.TimeTextAboutMinutesAgo, timeSpan.Minutes + 1);
                }
            }
            // Under a minute, above 50 seconds reads as about a minute. 6 to 50 seconds shows the
            // count, and 5 or fewer is just now.
            if (timeSpan.Seconds > DateTimeExtensions.Fifty)
            {
                return Strings.TimeTextAboutMinuteAgo;
            }
            if (timeSpan.Seconds <= DateTimeExtensions.FiveDays)
            {
                return Strings.TimeTextJustNow;
            }

            return string.Format(Strings.TimeTextCountSecondsAgo, timeSpan.Seconds);
        }
    }
}
