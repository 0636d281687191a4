namespace VelriNia.Manager.Core
{
    /// <summary>
    /// Which clipboard formats are kept as latest clips, and the size above which a text or image
    /// clip is left out.
    /// </summary>
    public class EntryFormats
    {
        public EntryFormatOption Text { get; set; } = new EntryFormatOption(true, false, 1024L * 1024L);

        public EntryFormatOption Image { get; set; } = new EntryFormatOption(true, false, 10L * 1024L * 1024L);

        /// <summary>
        /// File lists have no size limit; only Included is used.
        /// </summary>
        public EntryFormatOption File { get; set; } = new EntryFormatOption(true, false, 0L);

        /// <summary>
        /// False when no format is kept, so clipboard monitoring has nothing to do.
        /// </summary>
        public bool IsAnyFormatIncluded => Text.Included || Image.Included || File.Included;
    }

    /// <summary>
    /// One clipboard format of <see cref="EntryFormats"/>.
    /// </summary>
    public class EntryFormatOption
    {
        public EntryFormatOption(bool included, bool useMaxLimit, long maxBytesLength)
        {
            Included = included;
            UseMaxLimit = useMaxLimit;
            MaxBytesLength = maxBytesLength;
        }

        public bool Included { get; set; }

        public bool UseMaxLimit { get; set; }

        /// <summary>
        /// The size limit in bytes, used when UseMaxLimit is set. The settings dialog shows it in
        /// kilobytes between 1 and 100000.
        /// </summary>
        public long MaxBytesLength { get; set; }

        /// <summary>
        /// Text for problem reports, for example "Included: True, UseMaxLimit: False, MaxBytesLength: 1048576".
        /// </summary>
        public override string ToString()
        {
            return $"{nameof(Included)}: {Included}, {nameof(UseMaxLimit)}: {UseMaxLimit}, {nameof(MaxBytesLength)}: {MaxBytesLength}";
        }
    }
}
