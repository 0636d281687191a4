/*
 * Wraps a culture built from a language code; CountryCode gives the culture name and ToString
 * gives its native name, lowercased then first-letter capitalized.
 */
using System.Globalization;
using VelriNia.Common.Extensions;

namespace VelriNia.Localization
{
    public class LanguageItem
    {
        public string CountryCode => _cultureInfo.Name;
        private readonly CultureInfo _cultureInfo;

        public LanguageItem(string languageCode) => _cultureInfo = new CultureInfo(languageCode);
        public override string ToString() => _cultureInfo.NativeName.ToLower().FirstCharToUpper();
    }
}
