using System;
using VelriNia.Common.Types;
using VelriNia.Localization;

namespace VelriNia.Manager.Extensions
{
    public static class EntryTypeExtensions
    {
        /// <summary>
        /// CommaSeparatedValue, Rtf and Html show their uppercased enum name and Markdown its plain name, none of
        /// them localized. UnicodeText and Text share the Text label.
        /// </summary>
        public static string GetLocalizedName(this EntryType entryType)
        {
            string localizedName = null;
            switch (entryType)
            {
                case EntryType.CommaSeparatedValue:
                    localizedName = EntryType.CommaSeparatedValue.ToString().ToUpper();
                    break;
                case EntryType.Rtf:
                    localizedName = EntryType.Rtf.ToString().ToUpper();
                    break;
                case EntryType.Html:
                    localizedName = EntryType.Html.ToString().ToUpper();
                    break;
                case EntryType.UnicodeText:
                case EntryType.Text:
                    localizedName = Strings.Text;
                    break;
                case EntryType.Markdown:
                    localizedName = EntryType.Markdown.ToString();
                    break;
                case EntryType.Image:
                    localizedName = Strings.Image;
                    break;
                case EntryType.File:
                    localizedName = Strings.File;
                    break;
                case EntryType.Shortcut:
                    localizedName = Strings.Shortcut;
                    break;
                // Undefined throws, while a value not listed here returns null.
                case EntryType.Undefined:
                    throw new ArgumentException(Strings.InvalidParameter, "entryType");
            }

            return localizedName;
        }
    }
}
