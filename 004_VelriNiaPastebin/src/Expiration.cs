/*
 * Defines a closed set of paste lifetimes, each pairing a short code with a TimeSpan and exposed
 * as a static instance, with the nine instances gathered in the Expirations list. Text is mapped
 * to an instance by a case-insensitive match of the code (Parse/TryParse). A duration is mapped to
 * an instance by the first list entry long enough to hold it (FromTimeSpan). Name turns the code
 * into localized display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelriNia.Pastebin
{
    public class Expiration
    {
        /// <summary>
        /// The code string is what TryParse matches against and what ToString and Value return, and
        /// the paired TimeSpan is what FromTimeSpan compares with; Never carries TimeSpan.Zero.
        /// </summary>
        public const string ExpirationNever = "N";
        public static readonly Expiration Never = new Expiration(ExpirationNever, TimeSpan.Zero);
        public const string ExpirationTenMinutes = "10M";
        public static readonly Expiration TenMinutes = new Expiration(ExpirationTenMinutes, TimeSpan.FromMinutes(10));
        public const string ExpirationOneHour = "1H";
        public static readonly Expiration OneHour = new Expiration(ExpirationOneHour, TimeSpan.FromHours(1));
        public const string ExpirationOneDay = "1D";
        public static readonly Expiration OneDay = new Expiration(ExpirationOneDay, TimeSpan.FromDays(1));
        public const string ExpirationOneWeek = "1W";
        public static readonly Expiration OneWeek = new Expiration(ExpirationOneWeek, TimeSpan.FromDays(7));
        public const string ExpirationTwoWeeks = "2W";
        public static readonly Expiration TwoWeeks = new Expiration(ExpirationTwoWeeks, TimeSpan.FromDays(14));
        public const string ExpirationOneMonth = "1M";
        public static readonly Expiration OneMonth = new Expiration(ExpirationOneMonth, TimeSpan.FromDays(30));
        public const string ExpirationSixMonth = "6M";
        public static readonly Expiration SixMonth = new Expiration(ExpirationSixMonth, TimeSpan.FromDays(182));
        public const string ExpirationOneYear = "1Y";
        public static readonly Expiration OneYear = new Expiration(ExpirationOneYear, TimeSpan.FromDays(365));

        /// <summary>
        /// Order matters: FromTimeSpan returns the first entry whose span is at least the requested
        /// one, so the list must keep rising durations with Never first.
        /// </summary>
        public static readonly List<Expiration> Expirations = new List<Expiration>
        {
            Never,
            TenMinutes,
            OneHour,
            OneDay,
            OneWeek,
            TwoWeeks,
            OneMonth,
            SixMonth,
            OneYear
        };

        /// <summary>
        /// TryParse presets its out value to this before searching, so a failed parse still yields
        /// Never.
        /// </summary>
        public static readonly Expiration Default = Never;

        private readonly string _value;
        private readonly TimeSpan _time;

        /// <summary>
        /// Private, so every instance is one of the nine static fields above and instances can be
        /// compared by reference.
        /// </summary>
        private Expiration(string value, TimeSpan time)
        {
            _value = value;
            _time = time;
        }

        public string Name
        {
            get
            {
                // Each instance holds one of the nine codes, so the switch picks the matching
                // localized string for it.
                switch (_value)
                {
                    case ExpirationNever:
                        return Localization.Strings.ExpirationNever;
                    case ExpirationTenMinutes:
                        return Localization.Strings.ExpirationTenMinutes;
                    case ExpirationOneHour:
                        return Localization.Strings.ExpirationOneHour;
                    case ExpirationOneDay:
                        return Localization.Strings.ExpirationOneDay;
                    case ExpirationOneWeek:
                        return Localization.Strings.ExpirationOneWeek;
                    case ExpirationTwoWeeks:
                        return Localization.Strings.ExpirationTwoWeeks;
                    case ExpirationOneMonth:
                        return Localization.Strings.ExpirationOneMonth;
                    case ExpirationSixMonth:
                        return Localization.Strings.ExpirationSixMonth;
                    case ExpirationOneYear:
                        return Localization.Strings.ExpirationOneYear;
                    default:
                        throw new ArgumentException("value");
                }
            }
        }

        public string Value => _value;
        public TimeSpan Time => _time;

        /// <summary>
        /// Throws ArgumentException for null, empty, whitespace-only or unknown codes instead of
        /// falling back to Default; both messages include the rejected input.
        /// </summary>
        public static Expiration Parse(string expiration)
        {
            if (string.IsNullOrWhiteSpace(expiration))
            {
                throw new ArgumentException("The argument is not valid ['expiration' - " + expiration + "]");
            }
            if (!TryParse(expiration, out var e))
            {
                throw new ArgumentException("The argument is not valid ['expiration' - " + expiration + "]");
            }
            return e;
        }

        /// <summary>
        /// Scans the list in order. A 2-hour span skips Never (zero), 10M and 1H and lands on
        /// OneDay. Zero or negative spans match Never first. Spans over 365 days match nothing and
        /// also fall back to Never.
        /// </summary>
        public static Expiration FromTimeSpan(TimeSpan timeSpan)
        {
            return Expirations.FirstOrDefault((e) => timeSpan <= e._time) ?? Never;
        }

        private static bool TryParse(string expiration, out Expiration result)
        {
            result = Default;
            if (expiration != null)
            {
                foreach (var i in Expirations)
                {
                    // Ordinal case-insensitive, so "1h" finds OneHour; "10m" and "1m" still
                    // differ, giving ten minutes and one month.
                    if (expiration.Equals(i._value, StringComparison.OrdinalIgnoreCase))
                    {
                        result = i;
                        return true;
                    }
                }
            }
            return false;
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
