namespace VelriNia.Manager.Managers
{
  using System;
  using System.Diagnostics;

  /// <summary>
  /// Simple class that returns a string representing the <b><i>build configuration</i></b> of the current <b><i>.NET</i></b> application or library.
  /// </summary>
  public static class BuildConfigurationManager
  {
    #region Private Constants

    /// <summary>
    /// Constant value representing the name of the <b><i>current .NET project</i></b> (defined as <b><i>"VelriNia.Manager"</i></b>).
    /// </summary>
    private const string ProjectName = "VelriNia.Manager";

    /// <summary>
    /// Constant value representing the <b><i>build configuration</i></b> as undefined (defined as <b><i>"UNDEFINED"</i></b>).
    /// </summary>
    private const string BuildConfigurationUndefinedValue = "UNDEFINED";

    /// <summary>
    /// Constant value representing the <b><i>"DEBUG"</i></b> <b><i>build configuration</i></b> (defined as <b><i>"DEBUG"</i></b>).
    /// </summary>
    private const string BuildConfigurationDebugValue = "DEBUG";

    /// <summary>
    /// Constant value representing the <b><i>"RELEASE"</i></b> <b><i>build configuration</i></b> (defined as <b><i>"RELEASE"</i></b>).
    /// </summary>
    private const string BuildConfigurationReleaseValue = "RELEASE";

    /// <summary>
    /// Constant value representing the <b><i>"FREE"</i></b> <b><i>build configuration</i></b> (defined as <b><i>"FREE"</i></b>).
    /// </summary>
    private const string BuildConfigurationFreeValue = "FREE";

    /// <summary>
    /// Constant value representing the <b><i>"PLUS"</i></b> <b><i>build configuration</i></b> (defined as <b><i>"PLUS"</i></b>).
    /// </summary>
    private const string BuildConfigurationPlusValue = "PLUS";

    /// <summary>
    /// Constant value representing the <b><i>"PRO"</i></b> <b><i>build configuration</i></b> (defined as <b><i>"PRO"</i></b>).
    /// </summary>
    private const string BuildConfigurationProValue = "PRO";

    /// <summary>
    /// Constant value representing the <b><i>"BETA"</i></b> <b><i>build configuration</i></b> (defined as <b><i>"BETA"</i></b>).
    /// </summary>
    private const string BuildConfigurationBetaValue = "BETA";

    /// <summary>
    /// Constant value representing a <b><i>string template</i></b> used to display, during the application loading, the <b><i>actual build configuration</i></b> used by the current application (defined as <b><i>"TRACE [{0}] => PROJECT NAME: {1}, BUILD CONFIGURATION: {2}"</i></b>).
    /// </summary>
    private const string BuildConfigurationInformationTemplate = "TRACE [{0}] => PROJECT NAME: {1}, BUILD CONFIGURATION: {2}";

    /// <summary>
    /// Constant value representing the <b><i>status</i></b> of the passed <b><i>"Build Configuration"</i></b> check (defined as <b><i>"PASS"</i></b>).
    /// </summary>
    private const string CheckIsPassed = "PASS";

    /// <summary>
    /// Constant value representing the <b><i>status</i></b> of the failed <b><i>"Build Configuration"</i></b> check (defined as <b><i>"FAIL"</i></b>).
    /// </summary>
    private const string CheckIsFailed = "FAIL";

    #endregion

    #region Constructors

    /// <summary>
    /// Runs once, before the first access to any static member. From then on, BuildConfiguration is
    /// never null.
    /// </summary>
    static BuildConfigurationManager()
    {
      InitializeMembers();
    }

    #endregion

    #region Public properties

    /// <summary>
    /// Gets the string representing the <b><i>build configuration</i></b> of the current <b><i>.NET</i></b> application or library.
    /// </summary>
    /// <value>
    /// The string representing the <b><i>build configuration</i></b> of the current <b><i>.NET</i></b> application or library.
    /// </value>
    public static string BuildConfiguration
    {
      // Set only by the static initialization below. After that it is always "RELEASE".
      get;
      private set;
    }

    /// <summary>
    /// Gets a <see cref="bool"/> value indicating whether the current <b><i>build configuration</i></b> of the <b><i>VelriNia</i></b> application corresponds to <b><i>"DEBUG"</i></b> (defined as <b><i>true</i></b>), otherwise <b><i>false</i></b>.
    /// </summary>
    public static bool IsBuildConfigurationDebug
    {
      get
      {
        // This comparison ignores case, so "debug" and "DEBUG" both match. Because the value is
        // fixed to "RELEASE" at startup, this returns false.
        return BuildConfiguration.Equals(BuildConfigurationDebugValue, StringComparison.OrdinalIgnoreCase);
      }
    }

    /// <summary>
    /// Gets a <see cref="bool"/> value indicating whether the current <b><i>build configuration</i></b> of the <b><i>VelriNia</i></b> application corresponds to <b><i>"RELEASE"</i></b> (defined as <b><i>true</i></b>), otherwise <b><i>false</i></b>.
    /// </summary>
    public static bool IsBuildConfigurationRelease
    {
      get
      {
        // This is the only edition property that returns true, given the value set in
        // InitializeBuildConfigurationValue.
        return BuildConfiguration.Equals(BuildConfigurationReleaseValue, StringComparison.OrdinalIgnoreCase);
      }
    }

    /// <summary>
    /// Gets a <see cref="bool"/> value indicating whether the current <b><i>build configuration</i></b> of the <b><i>VelriNia</i></b> application corresponds to <b><i>"FREE"</i></b> (defined as <b><i>true</i></b>), otherwise <b><i>false</i></b>.
    /// </summary>
    public static bool IsBuildConfigurationFree
    {
      get
      {
        // Each edition check compares against one constant. At most one of these properties can be
        // true at a time.
        return BuildConfiguration.Equals(BuildConfigurationFreeValue, StringComparison.OrdinalIgnoreCase);
      }
    }

    /// <summary>
    /// Gets a <see cref="bool"/> value indicating whether the current <b><i>build configuration</i></b> of the <b><i>VelriNia</i></b> application corresponds to <b><i>"PLUS"</i></b> (defined as <b><i>true</i></b>), otherwise <b><i>false</i></b>.
    /// </summary>
    public static bool IsBuildConfigurationPlus
    {
      get
      {
        return BuildConfiguration.Equals(BuildConfigurationPlusValue, StringComparison.OrdinalIgnoreCase);
      }
    }

    /// <summary>
    /// Gets a <see cref="bool"/> value indicating whether the current <b><i>build configuration</i></b> of the <b><i>VelriNia</i></b> application corresponds to <b><i>"PRO"</i></b> (defined as <b><i>true</i></b>), otherwise <b><i>false</i></b>.
    /// </summary>
    public static bool IsBuildConfigurationPro
    {
      get
      {
        return BuildConfiguration.Equals(BuildConfigurationProValue, StringComparison.OrdinalIgnoreCase);
      }
    }

    /// <summary>
    /// Gets a <see cref="bool"/> value indicating whether the current <b><i>build configuration</i></b> of the <b><i>VelriNia</i></b> application corresponds to <b><i>"BETA"</i></b> (defined as <b><i>true</i></b>), otherwise <b><i>false</i></b>.
    /// </summary>
    public static bool IsBuildConfigurationBeta
    {
      get
      {
        return BuildConfiguration.Equals(BuildConfigurationBetaValue, StringComparison.OrdinalIgnoreCase);
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Initializes the class <see cref="BuildConfigurationManager"/> members.
    /// </summary>
    private static void InitializeMembers()
    {
      // Initialization must finish before any property getter runs. The getters call Equals on
      // BuildConfiguration and would throw if it were null.
      InitializeBuildConfigurationValue();
    }

    /// <summary>
    /// Initializes the <see cref="BuildConfigurationManager.BuildConfiguration"/> string.
    /// </summary>
    private static void InitializeBuildConfigurationValue()
    {
      // The second assignment replaces this one immediately. As a result, BuildConfiguration
      // always ends as "RELEASE", and "UNDEFINED" is never the stored value.
      BuildConfiguration = BuildConfigurationUndefinedValue;
      BuildConfiguration = BuildConfigurationReleaseValue;
    }

    /// <summary>
    /// Writes the actual <b><i>build configuration</i></b> of the <b><i>.NET project</i></b> to the trace output.
    /// </summary>
    /// <param name="projectName">The string representing the name of the <b><i>current .NET project</i></b>.</param>
    /// <param name="projectBuildConfiguration">The string representing the <b><i>build configuration</i></b> of the <b><i>current .NET project</i></b>.</param>
    private static void DisplayBuildConfiguration(string projectName, string projectBuildConfiguration)
    {
      // The status reads "FAIL" only when the value equals "UNDEFINED" under ordinal,
      // case-sensitive comparison. Callers pass an upper-cased value, so "undefined" in any casing
      // reports FAIL. For example, with "RELEASE" the output is "TRACE [PASS] => PROJECT NAME:
      // VelriNia.Manager, BUILD CONFIGURATION: RELEASE".
      Trace.WriteLine(string.Format(BuildConfigurationInformationTemplate, BuildConfigurationUndefinedValue.Equals(projectBuildConfiguration) ? CheckIsFailed : CheckIsPassed, projectName, projectBuildConfiguration));
    }

    /// <summary>
    /// A simple method that returns a string representing the <b><i>build configuration</i></b> of the current <b><i>.NET</i></b> application or library.
    /// </summary>
    /// <param name="projectName">The string representing the name of the <b><i>current .NET project</i></b>.</param>
    /// <param name="projectBuildConfiguration">The string representing the <b><i>build configuration</i></b> of the <b><i>current .NET project</i></b>.</param>
    /// <returns>The string representing the <b><i>build configuration</i></b> of the current <b><i>.NET</i></b> application or library.</returns>
    /// <exception cref="ArgumentException">Thrown when the parameter <paramref name="projectName"/> is NULL or WHITE-SPACE.</exception>
    private static string CheckBuildConfiguration(string projectName, string projectBuildConfiguration)
    {
      // The exception message is the parameter name. A null, empty or white-space project name
      // stops the check before anything is traced.
      if (string.IsNullOrWhiteSpace(projectName))
      {
        throw new ArgumentException(nameof(projectName));
      }

      //Initialize the string representing the current project's build configuration
      string currentBuildConfiguration = BuildConfigurationUndefinedValue.ToUpper();

      //Set the string representing the current project's build configuration with the value passed to the function
      if (!string.IsNullOrWhiteSpace(projectBuildConfiguration))
      {
        // Surrounding white space is removed and the value is upper-cased with the current
        // culture, so " pro " becomes "PRO". A null or white-space value keeps "UNDEFINED" and is
        // traced as FAIL.
        currentBuildConfiguration = projectBuildConfiguration.Trim().ToUpper();
      }

      //Display the build configuration status
      DisplayBuildConfiguration(projectName, currentBuildConfiguration);

      //Return the string representing the current project's build configuration
      return currentBuildConfiguration;
    }

    #endregion

    #region Public methods

    /// <summary>
    /// A simple method that returns a string representing the <b><i>build configuration</i></b> of the current <b><i>.NET</i></b> application or library.
    /// </summary>
    /// <returns>The string representing the <b><i>build configuration</i></b> of the current <b><i>.NET</i></b> application or library.</returns>
    public static string CheckBuildConfiguration()
    {
      // Every call writes one trace line and returns the normalized value. The stored
      // BuildConfiguration property itself is left unchanged.
      return CheckBuildConfiguration(ProjectName, BuildConfiguration);
    }

    #endregion
  }
}
