namespace VelriNia.Common.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// The first maxLength characters of the text; with addEllipsis "..." marks a cut.
        /// </summary>
        public static string Truncate(this string value, int maxLength, bool addEllipsis = false)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= maxLength)
                return value;
            return value.Substring(0, maxLength) + (addEllipsis ? "..." : string.Empty);
        }

        public static string FirstCharToUpper(this string value) =>
            string.IsNullOrEmpty(value) ? value : char.ToUpper(value[0]) + value.Substring(1);
    }
}
