/*
 * Formats a long with digit grouping, e.g. 1234567 → "1,234,567".
 */
namespace VelriNia.Common.Extensions
{
    public static class LongExtensions
    {

        public static string ToStringWithCommas(this long source)
        {
            return source.ToString("#,##0");
        }

    }
}
