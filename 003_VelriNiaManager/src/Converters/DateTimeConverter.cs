using System;
using System.Globalization;

namespace VelriNia.Manager.Converters
{
    /// <summary>
    /// Writes a date and time as text for the settings store and reads it back: the invariant
    /// round-trip form, so the text does not depend on the user's culture.
    /// </summary>
    public static class DateTimeConverter
    {
        public static string DateTimeToString(DateTime dateTime) => dateTime.ToString("o", CultureInfo.InvariantCulture);

        public static DateTime StringToDateTime(string text) => DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }
}
