using System;
using System.Diagnostics;

namespace VelriNia.Core.OCR.Managers {
	public static class BuildConfigurationManager {
		const string ProjectName = "VelriNia.Core.OCR";

		const string BuildConfigurationUndefinedValue = "UNDEFINED";

		const string BuildConfigurationDebugValue = "DEBUG";

		const string BuildConfigurationReleaseValue = "RELEASE";

		const string BuildConfigurationFreeValue = "FREE";
		const string BuildConfigurationPlusValue = "PLUS";
		const string BuildConfigurationProValue = "PRO";
		const string BuildConfigurationBetaValue = "BETA";

		const string BuildConfigurationInformationTemplate = "TRACE [{0}] => PROJECT NAME: {1}, BUILD CONFIGURATION: {2}";

		const string CheckIsPassed = "PASS";
		const string CheckIsFailed = "FAIL";

		static void DisplayBuildConfiguration(string projectName,
			string projectBuildConfiguration) {
			Trace.WriteLine(
				string.Format(
					BuildConfigurationInformationTemplate,
					BuildConfigurationUndefinedValue.Equals(projectBuildConfiguration) ? CheckIsFailed : CheckIsPassed,
					projectName,
					projectBuildConfiguration));
		}

		static string CheckBuildConfiguration(string projectName,
			string projectBuildConfiguration) {
			if (string.IsNullOrWhiteSpace(projectName)) {
				throw new ArgumentException(nameof(projectName));
			}

			var checkedBuildConfigurationValue = BuildConfigurationUndefinedValue.ToUpper();

			if (!string.IsNullOrWhiteSpace(projectBuildConfiguration)) {
				checkedBuildConfigurationValue = projectBuildConfiguration.Trim().ToUpper();
			}

			DisplayBuildConfiguration(projectName, checkedBuildConfigurationValue);

			return checkedBuildConfigurationValue;
		}

		public static string CheckBuildConfiguration() {
			var buildConfigurationValue = BuildConfigurationUndefinedValue.ToUpper();
#if DEBUG
			buildConfigurationValue = BuildConfigurationDebugValue.ToUpper();
#else
buildConfigurationValue = BuildConfigurationReleaseValue.ToUpper();
#endif

			return CheckBuildConfiguration(
				ProjectName,
				buildConfigurationValue);
		}
	}
}
