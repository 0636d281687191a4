namespace VelriNia.Common.Managers
{
    /// <summary>
    /// The program's version and edition.
    /// </summary>
    public static class VersionsManager
    {
        /// <summary>
        /// True only in the maker's internal test builds, which log extra "TEST INFO" lines and show
        /// test-only tools; false in a released build.
        /// </summary>
        public static bool InternalTesting { get; private set; }
    }
}
