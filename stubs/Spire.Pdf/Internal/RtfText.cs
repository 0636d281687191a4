// Stand-in for the Spire.PDF library (not served here): takes the plain text out of RTF, in
// place of the library's RTF rendering. Formatting, pictures and fields' instructions are dropped.

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Spire.Pdf.Internal
{
    internal static class RtfText
    {
        // Groups whose content is not text of the document.
        private static readonly HashSet<string> SkippedDestinations = new HashSet<string>(StringComparer.Ordinal)
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "header", "headerl", "headerr",
            "headerf", "footer", "footerl", "footerr", "footerf", "listtable", "listoverridetable", "revtbl",
            "rsidtbl", "generator", "fldinst", "themedata", "colorschememapping", "datastore", "latentstyles",
            "xmlnstbl", "filetbl", "pgdsctbl", "nonshppict", "bkmkstart", "bkmkend"
        };

        private sealed class State
        {
            public bool Skip;
            public int UnicodeSkip = 1;

            public State Copy()
            {
                return new State { Skip = Skip, UnicodeSkip = UnicodeSkip };
            }
        }

        public static string ToText(string rtf)
        {
            rtf = rtf ?? string.Empty;
            if (!rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                return rtf;
            }

            StringBuilder text = new StringBuilder();
            MemoryStream pendingBytes = new MemoryStream();
            Encoding encoding = GetEncoding(1252);
            Stack<State> stack = new Stack<State>();
            State state = new State();
            int fallbackToSkip = 0;
            int i = 0;

            Action flush = () =>
            {
                if (pendingBytes.Length > 0)
                {
                    text.Append(encoding.GetString(pendingBytes.ToArray()));
                    pendingBytes.SetLength(0);
                }
            };
            Action<string> emit = s =>
            {
                flush();
                text.Append(s);
            };

            while (i < rtf.Length)
            {
                char c = rtf[i];
                if (c == '{')
                {
                    stack.Push(state);
                    state = state.Copy();
                    i++;
                }
                else if (c == '}')
                {
                    state = stack.Count > 0 ? stack.Pop() : new State();
                    fallbackToSkip = 0;
                    i++;
                }
                else if (c == '\r' || c == '\n')
                {
                    i++;
                }
                else if (c != '\\')
                {
                    i++;
                    if (fallbackToSkip > 0)
                    {
                        fallbackToSkip--;
                    }
                    else if (!state.Skip)
                    {
                        emit(c.ToString());
                    }
                }
                else if (i + 1 >= rtf.Length)
                {
                    i++;
                }
                else
                {
                    char next = rtf[i + 1];
                    if (char.IsLetter(next))
                    {
                        int start = i + 1;
                        i = start;
                        while (i < rtf.Length && char.IsLetter(rtf[i]))
                        {
                            i++;
                        }
                        string word = rtf.Substring(start, i - start);
                        int parameterStart = i;
                        if (i < rtf.Length && rtf[i] == '-')
                        {
                            i++;
                        }
                        while (i < rtf.Length && char.IsDigit(rtf[i]))
                        {
                            i++;
                        }
                        int parameter;
                        bool hasParameter = int.TryParse(rtf.Substring(parameterStart, i - parameterStart), out parameter);
                        if (i < rtf.Length && rtf[i] == ' ')
                        {
                            i++;
                        }

                        if (word == "bin" && hasParameter)
                        {
                            i += Math.Max(0, parameter);
                        }
                        else if (SkippedDestinations.Contains(word))
                        {
                            state.Skip = true;
                        }
                        else if (word == "ansicpg" && hasParameter)
                        {
                            flush();
                            encoding = GetEncoding(parameter);
                        }
                        else if (word == "uc" && hasParameter)
                        {
                            state.UnicodeSkip = parameter;
                        }
                        else if (!state.Skip)
                        {
                            if (word == "u" && hasParameter)
                            {
                                emit(((char)(parameter < 0 ? parameter + 65536 : parameter)).ToString());
                                fallbackToSkip = state.UnicodeSkip;
                            }
                            else
                            {
                                string replacement = ControlWordText(word);
                                if (replacement != null)
                                {
                                    emit(replacement);
                                }
                            }
                        }
                    }
                    else if (next == '\'')
                    {
                        int value;
                        if (i + 3 < rtf.Length && int.TryParse(rtf.Substring(i + 2, 2), System.Globalization.NumberStyles.HexNumber, null, out value))
                        {
                            if (fallbackToSkip > 0)
                            {
                                fallbackToSkip--;
                            }
                            else if (!state.Skip)
                            {
                                pendingBytes.WriteByte((byte)value);
                            }
                        }
                        i += 4;
                    }
                    else
                    {
                        i += 2;
                        if (next == '*')
                        {
                            state.Skip = true;
                        }
                        else if (!state.Skip)
                        {
                            switch (next)
                            {
                                case '\\':
                                case '{':
                                case '}':
                                    emit(next.ToString());
                                    break;
                                case '~':
                                    emit("\u00A0");
                                    break;
                                case '_':
                                    emit("-");
                                    break;
                                case '\r':
                                case '\n':
                                    emit("\n");
                                    break;
                            }
                        }
                    }
                }
            }
            flush();
            return text.ToString().TrimEnd('\n');
        }

        private static string ControlWordText(string word)
        {
            switch (word)
            {
                case "par":
                case "line":
                case "row":
                case "sect":
                case "page":
                    return "\n";
                case "tab":
                case "cell":
                    return "\t";
                case "emdash":
                    return "\u2014";
                case "endash":
                    return "\u2013";
                case "bullet":
                    return "\u2022";
                case "lquote":
                    return "\u2018";
                case "rquote":
                    return "\u2019";
                case "ldblquote":
                    return "\u201C";
                case "rdblquote":
                    return "\u201D";
                case "emspace":
                case "enspace":
                case "qmspace":
                    return " ";
                default:
                    return null;
            }
        }

        private static Encoding GetEncoding(int codePage)
        {
            try
            {
                return Encoding.GetEncoding(codePage);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is NotSupportedException)
            {
                return Encoding.GetEncoding(28591);
            }
        }
    }
}
