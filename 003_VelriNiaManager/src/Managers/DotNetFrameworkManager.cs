using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// The .NET Framework the program needs (4.8) and the versions installed.
    /// </summary>
    public static class DotNetFrameworkManager
    {
        /// <summary>
        /// The "Release" value of .NET Framework 4.8 under the NDP\v4\Full key; later versions
        /// have higher values.
        /// </summary>
        private const int RequiredFrameworkRelease = 528040;

        private const string RequiredMonoProfile = "4.8-api";

        private const string NdpSubKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP";
        private const string NdpFullSubKey = NdpSubKey + @"\v4\Full";

        /// <summary>
        /// Mono carries the 4.x class libraries in one runtime; the profiles it implements are the
        /// "*-api" folders beside its runtime folder.
        /// </summary>
        private static bool IsMono => Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// True when .NET Framework 4.8 or later is installed (its release number in the registry),
        /// or, under Mono, when Mono has the 4.8 profile.
        /// </summary>
        public static bool IsInstalledTheRequiredDotNetFramework()
        {
            if (IsMono)
            {
                return GetMonoProfiles().Contains(RequiredMonoProfile, StringComparer.OrdinalIgnoreCase);
            }

            using (var key = Registry.LocalMachine.OpenSubKey(NdpFullSubKey))
            {
                return key?.GetValue("Release") is int release && release >= RequiredFrameworkRelease;
            }
        }

        /// <summary>
        /// The installed versions, for problem reports: the NDP keys of .NET Framework with their
        /// version, or under Mono its version and profiles.
        /// </summary>
        public static IEnumerable<string> GetInstalledNetFrameworkVersions()
        {
            var versions = new List<string>();

            if (IsMono)
            {
                versions.Add(RuntimeInformation.FrameworkDescription);
                versions.AddRange(GetMonoProfiles());
                return versions;
            }

            using (var ndpKey = Registry.LocalMachine.OpenSubKey(NdpSubKey))
            {
                if (ndpKey == null)
                {
                    return versions;
                }

                foreach (var versionKeyName in ndpKey.GetSubKeyNames().Where(name => name.StartsWith("v", StringComparison.OrdinalIgnoreCase)))
                {
                    using (var versionKey = ndpKey.OpenSubKey(versionKeyName))
                    {
                        var version = versionKey?.GetValue("Version") as string ?? versionKey?.OpenSubKey("Full")?.GetValue("Version") as string;
                        versions.Add(version == null ? versionKeyName : versionKeyName + " (" + version + ")");
                    }
                }
            }

            return versions;
        }

        private static IEnumerable<string> GetMonoProfiles()
        {
            var monoLibraryDirectory = Path.GetDirectoryName(RuntimeEnvironment.GetRuntimeDirectory().TrimEnd(Path.DirectorySeparatorChar));
            if (monoLibraryDirectory == null || !Directory.Exists(monoLibraryDirectory))
            {
                return Enumerable.Empty<string>();
            }

            return Directory.GetDirectories(monoLibraryDirectory, "*-api").Select(Path.GetFileName).OrderBy(name => name);
        }
    }
}
