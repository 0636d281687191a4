using System.Collections.Generic;
using VelriNia.ScintillaDiff.Models;

namespace VelriNia.ScintillaDiff.Foldings
{
    /// <summary>
    /// A run of unchanged lines of a comparison that can be folded away: indexes into the compared lines,
    /// first and last included.
    /// </summary>
    public struct DiffFolding
    {
        public int Start;
        public int End;

        /// <summary>
        /// The runs of unchanged lines that lie more than <paramref name="contextLines"/> lines away from
        /// every change; the lines nearest a change stay visible as its context.
        /// </summary>
        public static List<DiffFolding> Find(IList<DiffLine> lines, int contextLines)
        {
            var result = new List<DiffFolding>();
            int i = 0;
            while (i < lines.Count)
            {
                if (lines[i].Type != DiffLineType.Unchanged)
                {
                    i++;
                    continue;
                }

                int runStart = i;
                while (i < lines.Count && lines[i].Type == DiffLineType.Unchanged)
                {
                    i++;
                }
                int runEnd = i - 1;

                int start = runStart == 0 ? 0 : runStart + contextLines;
                int end = i == lines.Count ? runEnd : runEnd - contextLines;
                if (end >= start)
                {
                    result.Add(new DiffFolding { Start = start, End = end });
                }
            }
            return result;
        }
    }
}
