namespace VelriNia.ScintillaDiff.Models
{
    /// <summary>
    /// How a line of a text comparison differs between the old and the new text.
    /// </summary>
    public enum DiffLineType
    {
        Unchanged = 0,
        Deleted = 1,
        Inserted = 2
    }

    /// <summary>
    /// One line of a text comparison: its text and its 0-based line number in the old text and in the
    /// new text (-1 where the line is not in that text).
    /// </summary>
    public class DiffLine
    {
        public DiffLine(DiffLineType type, string text, int oldLineNumber, int newLineNumber)
        {
            Type = type;
            Text = text;
            OldLineNumber = oldLineNumber;
            NewLineNumber = newLineNumber;
        }

        public DiffLineType Type { get; }

        public string Text { get; }

        public int OldLineNumber { get; }

        public int NewLineNumber { get; }
    }
}
