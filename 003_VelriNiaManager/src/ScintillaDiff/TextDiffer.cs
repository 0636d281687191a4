using System;
using System.Collections.Generic;
using VelriNia.Manager.TextDiffTypes;
using VelriNia.ScintillaDiff.Models;

namespace VelriNia.ScintillaDiff.Utilities
{
    /// <summary>
    /// Line difference of two texts by the Myers O(ND) algorithm in linear space: the middle snake of the
    /// shortest edit script (a forward and a reverse search meeting half way, kept as a SnakePair) splits
    /// the texts, and both halves are compared the same way.
    /// </summary>
    public static class TextDiffer
    {
        /// <summary>
        /// Splits a text into lines (CR LF, LF or CR end a line); a null or empty text has no lines.
        /// </summary>
        public static string[] SplitLines(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new string[0];
            }

            return text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
        }

        /// <summary>
        /// Compares two texts line by line; the result lists the lines of both in order, unchanged lines
        /// once, a deleted line before the line inserted in its place.
        /// </summary>
        public static List<DiffLine> Compare(string oldText, string newText, bool ignoreCase = false)
        {
            string[] a = SplitLines(oldText);
            string[] b = SplitLines(newText);
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var result = new List<DiffLine>();

            Diff(a, 0, a.Length, b, 0, b.Length, comparison, result);

            return result;
        }

        private static void Diff(string[] a, int a0, int n, string[] b, int b0, int m, StringComparison comparison, List<DiffLine> result)
        {
            if (n == 0 && m == 0)
            {
                return;
            }

            SnakePair? pair = (n == 0 || m == 0) ? (SnakePair?)null : FindMiddleSnake(a, a0, n, b, b0, m, comparison);

            if (pair == null || pair.Value.D <= 1)
            {
                // No or one edit: common lines, at most one deleted or inserted line, common lines.
                int i = 0;
                int j = 0;
                while (i < n && j < m && string.Equals(a[a0 + i], b[b0 + j], comparison))
                {
                    result.Add(new DiffLine(DiffLineType.Unchanged, a[a0 + i], a0 + i, b0 + j));
                    i++;
                    j++;
                }
                while (n - i > m - j)
                {
                    result.Add(new DiffLine(DiffLineType.Deleted, a[a0 + i], a0 + i, -1));
                    i++;
                }
                while (m - j > n - i)
                {
                    result.Add(new DiffLine(DiffLineType.Inserted, b[b0 + j], -1, b0 + j));
                    j++;
                }
                while (i < n && j < m)
                {
                    result.Add(new DiffLine(DiffLineType.Unchanged, a[a0 + i], a0 + i, b0 + j));
                    i++;
                    j++;
                }
                return;
            }

            Snake snake = pair.Value.Forward.IsForward ? pair.Value.Forward : pair.Value.Reverse;

            Diff(a, a0, snake.XStart, b, b0, snake.YStart, comparison, result);
            for (int k = 0; k < snake.DiagonalLength; k++)
            {
                result.Add(new DiffLine(DiffLineType.Unchanged, a[a0 + snake.XStart + k], a0 + snake.XStart + k, b0 + snake.YStart + k));
            }
            Diff(a, a0 + snake.XEnd, n - snake.XEnd, b, b0 + snake.YEnd, m - snake.YEnd, comparison, result);
        }

        /// <summary>
        /// Searches forward from the start and backward from the end, one edit at a time on each side,
        /// until the two meet; the snake where they meet is the middle of a shortest edit script of D
        /// edits. Only the snake of the side that met is set (IsForward tells which).
        /// </summary>
        private static SnakePair FindMiddleSnake(string[] a, int a0, int n, string[] b, int b0, int m, StringComparison comparison)
        {
            int max = n + m;
            int delta = n - m;
            bool odd = (delta & 1) != 0;
            int offset = max + 1;
            var vf = new int[2 * max + 3];
            var vb = new int[2 * max + 3];

            for (int d = 0; d <= (max + 1) / 2; d++)
            {
                for (int k = -d; k <= d; k += 2)
                {
                    int x = (k == -d || (k != d && vf[offset + k - 1] < vf[offset + k + 1])) ? vf[offset + k + 1] : vf[offset + k - 1] + 1;
                    int y = x - k;
                    int xMid = x;
                    while (x < n && y < m && string.Equals(a[a0 + x], b[b0 + y], comparison))
                    {
                        x++;
                        y++;
                    }
                    vf[offset + k] = x;

                    int reverseK = delta - k;
                    if (odd && reverseK >= -(d - 1) && reverseK <= d - 1 && x + vb[offset + reverseK] >= n)
                    {
                        return new SnakePair
                        {
                            D = 2 * d - 1,
                            Forward = new Snake { XStart = xMid, YStart = xMid - k, XEnd = x, YEnd = y, DiagonalLength = x - xMid, IsForward = true }
                        };
                    }
                }

                for (int k = -d; k <= d; k += 2)
                {
                    // x and y count lines from the ends of the texts.
                    int x = (k == -d || (k != d && vb[offset + k - 1] < vb[offset + k + 1])) ? vb[offset + k + 1] : vb[offset + k - 1] + 1;
                    int y = x - k;
                    int xMid = x;
                    while (x < n && y < m && string.Equals(a[a0 + n - 1 - x], b[b0 + m - 1 - y], comparison))
                    {
                        x++;
                        y++;
                    }
                    vb[offset + k] = x;

                    int forwardK = delta - k;
                    if (!odd && forwardK >= -d && forwardK <= d && x + vf[offset + forwardK] >= n)
                    {
                        return new SnakePair
                        {
                            D = 2 * d,
                            Reverse = new Snake { XStart = n - x, YStart = m - y, XEnd = n - xMid, YEnd = m - (xMid - k), DiagonalLength = x - xMid, IsForward = false }
                        };
                    }
                }
            }

            throw new InvalidOperationException("No middle snake found.");
        }
    }
}
