/*
 * Finds a number inside text and spells numbers out as English words. FindNumberInText cuts the
 * text with the Truncate extension, and ExtractNumberFromText tries four regex patterns in turn.
 * ConvertNumber splits on a dot, or else a comma, and spells each side through
 * ConvertNumberToText. That method picks a helper by magnitude and recurses through
 * ConvertBigNumberToText for the quotient and the remainder. All members are static and keep no
 * state.
 */
using System;
using System.Text.RegularExpressions;
using VelriNia.Common.Extensions;

namespace VelriNia.Common.Converters;

public static class NumberToTextConverter
{
    private const string IntegerNumberRegexPattern = @"\d+";
    private const string DecimalNumberRegexPattern = @"[0-9]+(\.[0-9]+)?";
    /// <summary>
    /// Anchored to the whole text: digits with an optional dot or comma and exactly two decimals.
    /// The empty alternative matches empty text, which the caller's blank check treats as no match.
    /// </summary>
    private const string DecimalNumberWithOrWithoutCommaRegexPattern = @"^(\d+(?:[\.\,]\d{2})?|)$";
    /// <summary>
    /// Anchored to the whole text: comma-grouped thousands with an optional fraction and at most
    /// nine characters before the dot. A leading zero as in "012" or an all-zero value as in "0.00"
    /// is rejected, while "1,234.56" and "0.5" match.
    /// </summary>
    private const string DecimalNumberWithThousandSeparatorRegexPattern = @"^(?!0+\.00)(?=.{1,9}(\.|$))(?!0(?!\.))\d{1,3}(,\d{3})*(\.\d+)?$";
    private const string Dot = @".";
    private const string Comma = @",";
    private const char Minus = '-';

    /// <summary>
    /// Returns true with the number, stripped of leading minus signs, when one is found in the text
    /// as cut to lenght by Truncate. Otherwise it returns false and number stays null.
    /// </summary>
    public static bool FindNumberInText(string languageCode, string text, out string number, int lenght = 300)
    {
        bool returner = false;
        number = null;
        
        if (!string.IsNullOrWhiteSpace(text))
        {
            string shortText = text.Truncate(lenght, true);
            if (!string.IsNullOrWhiteSpace(shortText))
            {
                string sNumber = ExtractNumberFromText(shortText);
                if (!string.IsNullOrWhiteSpace(sNumber))
                {
                    
                    string nakedNumber = sNumber.TrimStart(Minus);
                    number = nakedNumber;
                    returner = true;
                }
            }
        }
        
        
        return returner;
    }
    /// <summary>
    /// Spells the two sides of a dot or comma as separate integers, e.g. "12.5" gives "twelve .
    /// five". Returns null when plain text fails double.TryParse.
    /// </summary>
    public static string ConvertNumber(string number)
    {
        string returner = null; 
        string source = number;

        // Only parts[0] and parts[1] are used. double.Parse throws FormatException for an empty
        // side, as in "5.", and "1,234" comes out as "one , two hundred thirty-four".
        if (source.Contains(Dot))
        {
            string[] parts = source.Split('.');
            double firstPart = double.Parse(parts[0]);
            double secondPart = double.Parse(parts[1]);
            string firstPartInWords = ConvertNumberToText(firstPart);
            string secondPartInWords = ConvertNumberToText(secondPart);

            returner = firstPartInWords + " . " + secondPartInWords;
        }
        else if (source.Contains(Comma))
        {
            string[] parts = source.Split(',');
            double firstPart = double.Parse(parts[0]);
            double secondPart = double.Parse(parts[1]);
            string firstPartInWords = ConvertNumberToText(firstPart);
            string secondPartInWords = ConvertNumberToText(secondPart);

            returner = firstPartInWords + " , " + secondPartInWords;

        }
        else
        {
            double isNumber;
            // Text such as "-5" parses here but then makes ConvertNumberToText throw
            // NotSupportedException.
            bool parsResult = double.TryParse(number, out isNumber);
            if (parsResult)
            {
                returner = ConvertNumberToText(isNumber);
            }

        }
        return returner;
    }

    /// <summary>
    /// Below 100 the value is cast to int, so 7.9 spells as "seven". From 100 up it splits by the
    /// largest scale reached, e.g. 1234567 gives "one million, two hundred thirty-four thousand,
    /// five hundred sixty-seven".
    /// </summary>
    private static string ConvertNumberToText(double number)
    {
        if (number < 0)
            throw new NotSupportedException("negative numbers not supported");

        if (number == 0)
            return "zero";

        if (number < 10)
            return ConvertDigitToText((int)number);

        if (number < 20)
            return ConvertTensToText((int)number);

        if (number < 100)
            return ConvertHighTensToText((int)number);

        
        if (number < 1000)
            return ConvertBigNumberToText(number, 100, "hundred");

        if (number < 1000000)
            return ConvertBigNumberToText(number, 1000, "thousand");

        if (number < 1000000000)
            return ConvertBigNumberToText(number, 1000000, "million");

        return ConvertBigNumberToText(number, 1000000000, "billion");
    }

    private static string ConvertDigitToText(int digit)
    {
        switch (digit)
        {
            // Zero maps to empty text, because a whole zero is spelled earlier and
            // ConvertHighTensToText asks only for a nonzero units digit.
            case 0:
                return "";
            case 1:
                return "one";
            case 2:
                return "two";
            case 3:
                return "three";
            case 4:
                return "four";
            case 5:
                return "five";
            case 6:
                return "six";
            case 7:
                return "seven";
            case 8:
                return "eight";
            case 9:
                return "nine";
            default:
                throw new IndexOutOfRangeException(string.Format("{0} not a digit.", digit));
        }
    }
    private static string ConvertTensToText(int number)
    {
        switch (number)
        {
            case 10:
                return "ten";
            case 11:
                return "eleven";
            case 12:
                return "twelve";
            case 13:
                return "thirteen";
            case 14:
                return "fourteen";
            case 15:
                return "fifteen";
            case 16:
                return "sixteen";
            case 17:
                return "seventeen";
            case 18:
                return "eighteen";
            case 19:
                return "nineteen";
            default:
                throw new IndexOutOfRangeException(string.Format("{0} not a teen.", number));
        }
    }
    private static string ConvertHighTensToText(int number)
    {
        string returner;

        // The tens digit picks the word, e.g. 47 gives 4 and "forty". A nonzero units digit
        // follows after a hyphen, giving "forty-seven".
        int tenth = (int)Math.Floor((double)number / 10);

        switch (tenth)
        {
            case 2:
                returner = "twenty";
                break;
            case 3:
                returner = "thirty";
                break;
            case 4:
                returner = "forty";
                break;
            case 5:
                returner = "fifty";
                break;
            case 6:
                returner = "sixty";
                break;
            case 7:
                returner = "seventy";
                break;
            case 8:
                returner = "eighty";
                break;
            case 9:
                returner = "ninety";
                break;
            default:
                throw new IndexOutOfRangeException(string.Format("{0} not in range 20-99.", number));
        }

        if (number % 10 == 0)
            return returner;

        string digitPart = ConvertDigitToText(number - tenth * 10);

        return returner + "-" + digitPart;


    }
    /// <summary>
    /// Appends the spelled remainder unless it is zero, joined by a space for hundreds and by ", "
    /// above that. For example, 3405 gives "three thousand, four hundred five".
    /// </summary>
    private static string ConvertBigNumberToText(double number, double bigNumber, string numberText)
    {
        string delimiter = ((numberText == "hundred") ? " " : ", ");


        int iBig = (int)Math.Floor(((double)number) / bigNumber);
        string bigPart = ConvertNumberToText(iBig) + " " + numberText;

        if (number % bigNumber == 0)
            return bigPart;

        double small = number - (iBig * bigNumber);

        return bigPart + delimiter + ConvertNumberToText(small);
    }


    /// <summary>
    /// Keeps the first non-blank match, strictest pattern first. The anchored patterns hit only
    /// when the whole text is a number; otherwise the first digit run with an optional dot fraction
    /// wins, so "abc 12.5 kg" yields "12.5". Text with no digits yields an empty string.
    /// </summary>
    private static string ExtractNumberFromText(string text)
    {
        string returner = null;
        
        if (!string.IsNullOrWhiteSpace(text))
        {
            returner = Regex.Match(text, DecimalNumberWithThousandSeparatorRegexPattern).Value;

            if (string.IsNullOrWhiteSpace(returner))
            {
                returner = Regex.Match(text, DecimalNumberWithOrWithoutCommaRegexPattern).Value;
            }

            if (string.IsNullOrWhiteSpace(returner))
            {
                returner = Regex.Match(text, DecimalNumberRegexPattern).Value;
            }

            if (string.IsNullOrWhiteSpace(returner))
            {
                returner = Regex.Match(text, IntegerNumberRegexPattern).Value;
            }
        }
        
        return returner;
    }
}
