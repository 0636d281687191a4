using System;
using System.Reflection;

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// The program's version and edition.
    /// </summary>
    public static class VersionsManager
    {
        /// <summary>
        /// Program generations and editions in one order, lowest first. The generations mark the
        /// program version in which a feature came (favorites and protected folders from V2,
        /// emojis from V2024_04, clip links from V3_3, ...); every edition of this program is of
        /// the latest generation, so the editions come after them. The editions are ordered by
        /// what they include: Free, then VelriNiaPlus, then VelriNiaPro.
        /// </summary>
        public enum Version
        {
            V2,
            V2024_04,
            V3_3,
            V3_6,
            Free,
            VelriNiaPlus,
            VelriNiaPro
        }

        /// <summary>
        /// The edition chosen by InitializeVersion. Until then it is the free edition.
        /// </summary>
        public static Version CurrentVersion { get; private set; } = Version.Free;

        /// <summary>
        /// True only in the maker's internal test builds, which log extra "TEST INFO" lines and show
        /// test-only tools; false in a released build.
        /// </summary>
        public static bool InternalTesting { get; private set; }

        /// <summary>
        /// False when the program was built in the Debug configuration; such builds leave
        /// exceptions unhandled so they reach the debugger.
        /// </summary>
        public static bool IsNotDebugVersion => !"Debug".Equals(BuildConfiguration, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// True when the program was built in the Beta configuration. Problem reports then include
        /// the private details (paths, settings) that a released build masks.
        /// </summary>
        public static bool IsBetaVersion => "Beta".Equals(BuildConfiguration, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Sets the edition the program runs as. Called at start with no argument (the free
        /// edition) and again by the licence code with the edition the licence grants.
        /// </summary>
        /// <param name="version">The edition.</param>
        /// <param name="addUpdateMessage">When true the version is also written to the log.</param>
        public static void InitializeVersion(Version version = Version.Free, bool addUpdateMessage = true)
        {
            CurrentVersion = version;

            if (addUpdateMessage)
            {
                Log.Log.Info($"VersionsManager.InitializeVersion(Version, bool) => Current version: {version}");
            }
        }

        /// <summary>
        /// True when the current edition is the given generation or edition, or comes after it.
        /// </summary>
        public static bool IsCurrentVersionEqualsOrHigher(Version version)
        {
            return CurrentVersion >= version;
        }

        /// <summary>
        /// The configuration ("Debug", "Release", "Beta", ...) the program's own assembly was
        /// built in; empty when it cannot be read.
        /// </summary>
        private static string BuildConfiguration =>
            (Assembly.GetEntryAssembly() ?? typeof(VersionsManager).Assembly)
                .GetCustomAttribute<AssemblyConfigurationAttribute>()?.Configuration ?? string.Empty;
    }
}
