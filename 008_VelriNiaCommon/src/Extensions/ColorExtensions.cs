/*
 * Converts a System.Drawing.Color to and from text like "[A=255, R=10, G=20, B=30]". The parser
 * reads back what the formatter writes and returns Color.Empty when the text does not give four
 * usable pairs.
 */
using System;
using System.Drawing;

namespace VelriNia.Common.Extensions
{
    public static class ColorExtensions
    {

        private const char ColorPairsSeparator = ',';

        private const char ColorPairSeparator = '=';

        /// <summary>
        /// GetColorIntegerValue returns this for a blank pair or one without '='. A channel written
        /// as -1 counts as invalid too.
        /// </summary>
        private const int InvalidColorIntegerValue = -1;

        private const string ColorInArgbTemplate = "[A={0}, R={1}, G={2}, B={3}]";

        public static string CreateArgbStringFromColor(this Color color)
        {
            return string.Format(ColorInArgbTemplate, color.A, color.R, color.G, color.B);
        }

        public static Color CreateColorFromArgbString(this string colorInArgbString)
        {
            return ParseColorInArgbString(colorInArgbString);
        }

        private static Color ParseColorInArgbString(string colorInArgbString)
        {
            var color = Color.Empty;
            if (!string.IsNullOrWhiteSpace(colorInArgbString))
            {
                var requiredColorPairsCount = 4;
                // Whitespace and the brackets are stripped so the formatter's output splits on
                // commas into exactly four pairs; any other count leaves Color.Empty.
                var colorPairs = colorInArgbString.Trim().Trim(new char[] { '[', ']' }).Trim().Split(ColorPairsSeparator);
                if (colorPairs.Length == requiredColorPairsCount)
                {
                    // Channels are read by position, not by the letter before '=', so the pairs
                    // must come in A, R, G, B order.
                    var index = 0;

                    var alpha = GetColorIntegerValue(colorPairs[index++]);
                    if (alpha != InvalidColorIntegerValue)
                    {
                        var red = GetColorIntegerValue(colorPairs[index++]);
                        if (red != InvalidColorIntegerValue)
                        {
                            var green = GetColorIntegerValue(colorPairs[index++]);
                            if (green != InvalidColorIntegerValue)
                            {
                                var blue = GetColorIntegerValue(colorPairs[index++]);
                                if (blue != InvalidColorIntegerValue)
                                {
                                    // Color.FromArgb throws for a channel outside 0 to 255, so
                                    // "R=300" raises an exception rather than giving Color.Empty.
                                    color = Color.FromArgb(alpha, red, green, blue);
                                }
                            }
                        }
                    }
                }
            }
            return color;
        }

        private static int GetColorIntegerValue(string colorPair)
        {
            var colorValue = InvalidColorIntegerValue;
            if (!string.IsNullOrWhiteSpace(colorPair))
            {
                if (colorPair.Contains(ColorPairSeparator.ToString()))
                {
                    // Only the second element is parsed, which is the text after the first '=';
                    // the label before it is ignored.
                    var colorPairElements = colorPair.Trim().Split(ColorPairSeparator);
                    if (colorPairElements.Length >= 2)
                    {
                        int.TryParse(colorPairElements[1].Trim(), out colorValue);
                    }
                }
            }
            return colorValue;
        }

    }
}
