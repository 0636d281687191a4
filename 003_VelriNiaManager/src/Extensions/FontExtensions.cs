/*
 * Serializes a Font to text of Name=Value; pairs and parses that text back into a new Font.
 * ConvertToString writes six properties in FontPropertyName order through the private formatter.
 * ConvertToFont splits the text into a dictionary and looks up the same six names, so both sides
 * depend on those enum names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace VelriNia.Manager.Extensions
{
    public static class FontExtensions
    {
        // Format:
        // {PropertyName}={PropertyValue};
        private const string stringTemplate = "{0}{1}{2}{3}";
        private const string valueSeparator = "=";
        private const string properySeparator = ";";
        /// <summary>
        /// Example output: FamilyName=X;Size=9.75;FontStyle=Bold,
        /// Italic;Units=Point;GdiCharSet=1;GdiVerticalFont=False; with values formatted in the
        /// current culture.
        /// </summary>
        public static string ConvertToString(this Font font)
        {
            return FontExtensions.ConvertToString(FontPropertyName.FamilyName.ToString(), font.FontFamily.Name)
                + FontExtensions.ConvertToString(FontPropertyName.Size.ToString(), font.Size)
                + FontExtensions.ConvertToString(FontPropertyName.FontStyle.ToString(), font.Style)
                + FontExtensions.ConvertToString(FontPropertyName.Units.ToString(), font.Unit)
                + FontExtensions.ConvertToString(FontPropertyName.GdiCharSet.ToString(), font.GdiCharSet)
                + FontExtensions.ConvertToString(FontPropertyName.GdiVerticalFont.ToString(), font.GdiVerticalFont);
        }

        public static Font ConvertToFont(this string fontData)
        {
            // Trimming the trailing separator keeps Split from yielding an empty item, which would
            // fail at buffer[1]. A duplicate name makes Add throw, and a missing name makes the
            // lookups below throw.
            var fontDataArray = fontData.TrimEnd(properySeparator[0]).Split(properySeparator[0]);
            var fontProperties = new Dictionary<string, string>();

            foreach (var item in fontDataArray)
            {
                var buffer = item.Trim().Split(valueSeparator[0]);
                fontProperties.Add(buffer[0], buffer[1]);
            }

            var fontFamilyName = fontProperties[FontPropertyName.FamilyName.ToString()];
            // float.Parse uses the current culture, as the formatter does. Text written under one
            // culture's decimal separator may therefore not parse under another.
            var fontSize = float.Parse(fontProperties[FontPropertyName.Size.ToString()]);
            var fontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), fontProperties[FontPropertyName.FontStyle.ToString()]);
            var fontUnit = (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), fontProperties[FontPropertyName.Units.ToString()]);
            var charSet = byte.Parse(fontProperties[FontPropertyName.GdiCharSet.ToString()]);
            var vertical = bool.Parse(fontProperties[FontPropertyName.GdiVerticalFont.ToString()]);

            return new Font(fontFamilyName, fontSize, fontStyle, fontUnit, charSet, vertical);
        }

        private static string ConvertToString(string propertyName, object value)
        {
            return string.Format(CultureInfo.CurrentCulture, stringTemplate, propertyName, valueSeparator, value, properySeparator);
        }

        private enum FontPropertyName
        {
            FamilyName,
            Size,
            FontStyle,
            Units,
            GdiCharSet,
            GdiVerticalFont,
        }
    }
}
