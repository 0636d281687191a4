namespace VelriNia.Common.Types
{
    /// <summary>
    /// One "[[label]]" found in a text: where it stands, how long it is with its markers, and the
    /// data chosen to replace it.
    /// </summary>
    public class Placeholder
    {
        public Placeholder(int index, string label, int position, int length)
        {
            Index = index;
            Label = label;
            Position = position;
            Length = length;
        }

        public int Index { get; }

        public string Label { get; }

        public int Position { get; }

        public int Length { get; }

        public PlaceholderType Type { get; set; }

        public string Data { get; set; }

        public int NumberOfDuplicates { get; set; } = 1;
    }
}
