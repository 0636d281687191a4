using System;
using System.Diagnostics;

namespace VelriNia.Localization.Managers
{
    /// <summary>
    /// Provides a manager for the <see langword="static"/> development-level build configuration.
    /// </summary>
    public static class BuildConfigurationManager
    {
        /// <summary>
        /// Defines the project's name identifier.
        /// </summary>
        private const string ProjectName = "VelriNia.Localization";

        /// <summary>
        /// Defines the project's build configuration:
        /// - Undefined
        /// </summary>
        private const string BuildConfigurationUndefinedValue = "UNDEFINED";

        /// <summary>
        /// Defines the project's build configuration:
        /// - Debug
        /// </summary>
        private const string BuildConfigurationDebugValue = "DEBUG";

        /// <summary>
        /// Defines the project's build configuration:
        /// - Release
        /// </summary>
        private const string BuildConfigurationReleaseValue = "RELEASE";

        /// <summary>
        /// Defines the project's build configuration:
        /// - Free
        /// </summary>
        private const string BuildConfigurationFreeValue = "FREE";

        /// <summary>
        /// Defines the project's build configuration:
        /// - Plus
        /// </summary>
        private const string BuildConfigurationPlusValue = "PLUS";

        /// <summary>
        /// Defines the project's build configuration:
        /// - Pro
        /// </summary>
        private const string BuildConfigurationProValue = "PRO";

        /// <summary>
        /// Defines the project's build configuration:
        /// - Beta
        /// </summary>
        private const string BuildConfigurationBetaValue = "BETA";

        /// <summary>
        /// Defines the template to format the build configuration's information.
        /// </summary>
        private const string BuildConfigurationInformationTemplate = "TRACE [{0}] => PROJECT NAME: {1}, BUILD CONFIGURATION: {2}";

        /// <summary>
        /// Defines the flag to indicate that the check has passed.
        /// </summary>
        private const string CheckIsPassed = "PASS";

        /// <summary>
        /// Defines the flag to indicate that the check has failed.
        /// </summary>
        private const string CheckIsFailed = "FAIL";

        /// <summary>
        /// Provides the initialization for the <see cref="BuildConfigurationManager" />.
        /// </summary>
        static BuildConfigurationManager() => InitializeMembers();

        /// <summary>
        /// Gets the choosen build configuration.
        /// </summary>
        public static string BuildConfiguration
        {
            // Read by every Is* flag on each access; the flags are computed, not cached.
            get;
            // The private setter keeps the value fixed once the static constructor runs. The Is*
            // flags call Equals on it, so it must never be null. Initialization guarantees that
            // before any member is read.
            private set;
        }

        /// <summary>
        /// Gets the build configuration DEBUG flag.
        /// <para>It indicates if the current <see cref="BuildConfiguration"/> is DEBUG.</para>
        /// </summary>
        public static bool IsBuildConfigurationDebug => BuildConfiguration.Equals(BuildConfigurationDebugValue, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the build configuration RELEASE flag.
        /// <para>It indicates if the current <see cref="BuildConfiguration"/> is RELEASE.</para>
        /// </summary>
        public static bool IsBuildConfigurationRelease => BuildConfiguration.Equals(BuildConfigurationReleaseValue, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the build configuration FREE flag.
        /// <para>It indicates if the current <see cref="BuildConfiguration"/> is FREE.</para>
        /// </summary>
        public static bool IsBuildConfigurationFree => BuildConfiguration.Equals(BuildConfigurationFreeValue, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the build configuration PLUS flag.
        /// <para>It indicates if the current <see cref="BuildConfiguration"/> is PLUS.</para>
        /// </summary>
        public static bool IsBuildConfigurationPlus => BuildConfiguration.Equals(BuildConfigurationPlusValue, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the build configuration PRO flag.
        /// <para>It indicates if the current <see cref="BuildConfiguration"/> is PRO.</para>
        /// </summary>
        public static bool IsBuildConfigurationPro => BuildConfiguration.Equals(BuildConfigurationProValue, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Gets the build configuration BETA flag.
        /// </summary>
        public static bool IsBuildConfigurationBeta => BuildConfiguration.Equals(BuildConfigurationBetaValue, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Initializes the <see langword="static"/> members.
        /// </summary>
        private static void InitializeMembers() => InitializeBuildConfigurationValue();

        /// <summary>
        /// Initializes the default build configuration.
        /// </summary>
        private static void InitializeBuildConfigurationValue()
        {
            // UNDEFINED is the one value the trace line reports as FAIL.
            BuildConfiguration = BuildConfigurationUndefinedValue;
            // RELEASE is the value left after static initialization. The setter is private and
            // only assigned here, so IsBuildConfigurationRelease is the only flag that reads true,
            // and CheckBuildConfiguration reports PASS.
            BuildConfiguration = BuildConfigurationReleaseValue;
        }

        /// <summary>
        /// Displays the project's build configuration.
        /// </summary>
        /// <param name="projectName">Project's name.</param>
        /// <param name="projectBuildConfiguration">Project's build configuration.</param>
        private static void DisplayBuildConfiguration(string projectName, string projectBuildConfiguration) => Trace.WriteLine(string.Format(BuildConfigurationInformationTemplate, BuildConfigurationUndefinedValue.Equals(projectBuildConfiguration) ? CheckIsFailed : CheckIsPassed, projectName, projectBuildConfiguration));

        /// <summary>
        /// Checks the project's build configuration.
        /// </summary>
        /// <param name="projectName">Project's name.</param>
        /// <param name="projectBuildConfiguration">Project's build configuration.</param>
        private static string CheckBuildConfiguration(string projectName, string projectBuildConfiguration)
        {
            // A name that is null, empty or whitespace throws before anything is traced. The
            // public overload always passes the non-empty project name constant, so it never fails
            // here.
            if (string.IsNullOrWhiteSpace(projectName))
                throw new ArgumentException(nameof(projectName));
            // The constant is already uppercase, so this stays "UNDEFINED". It is the result
            // whenever no usable configuration is given.
            string buildConfiguration = BuildConfigurationUndefinedValue.ToUpper();
            // A null, empty or whitespace-only configuration falls back to UNDEFINED. Any other
            // value is trimmed and uppercased, so " beta " becomes "BETA".
            if (!string.IsNullOrWhiteSpace(projectBuildConfiguration))
                buildConfiguration = projectBuildConfiguration.Trim().ToUpper();
            // PASS or FAIL is decided by an exact ordinal match against "UNDEFINED". Because the
            // value was trimmed and uppercased first, an input of " undefined " also traces FAIL.
            DisplayBuildConfiguration(projectName, buildConfiguration);
            // The normalized value is only returned. BuildConfiguration itself is not reassigned,
            // so the flags keep comparing against the stored value case-insensitively.
            return buildConfiguration;
        }

        /// <summary>
        /// Checks the project's build configuration.
        /// </summary>
        public static string CheckBuildConfiguration() => CheckBuildConfiguration(ProjectName, BuildConfiguration);
    }
}
