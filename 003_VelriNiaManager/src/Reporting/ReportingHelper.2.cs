/*
 * Collects facts about the host machine for issue reports: app version, administrator status, OS
 * caption and version, antivirus names and installed .NET Framework versions. The OS facts come
 * from WMI queries and go into one shared static dictionary. OperatingSystemInfo fills that
 * dictionary on first read or whenever it is empty, and UpdateOperatingSystemInfo can be called
 * directly to refresh it. Framework versions are read from the registry on every call and are not
 * cached.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Security.Principal;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using Microsoft.Win32;

namespace VelriNia.Manager.Reporting
{
    /// <summary>
    /// This gets the OS information that is important when reporting issues.  
    /// Please note that if you don't know what your users OS is you 
    /// cannot debug the errors they report.
    /// </summary>
    public static class ReportingHelper
    {
        private static readonly object Locker = new object();


        public enum OsInfo
        {
            IsAdmin,
            OsCaption,
            OsVersion,
            Antiviruses
        }

        /// <summary>
        /// This returns the version of the running app in the Major.Minor.Revision format
        /// </summary>
        public static string AppVersion
        {
            get
            {
                // GetEntryAssembly can return null, for example when the process was started from
                // unmanaged code, and the property then returns null.
                var assembly = System.Reflection.Assembly.GetEntryAssembly();
                if (assembly != null)
                {
                    var version = assembly.GetName().Version.ToString();
                    return version.RemoveFromEnd(".0");
                }

                return null;
            }
        }

        private static Dictionary<OsInfo, object> _operatingSystemInfo = null;

        public static Dictionary<OsInfo, object> OperatingSystemInfo
        {
            get
            {
                // An empty dictionary also triggers a reload, so an update that failed before
                // adding anything is retried on the next read.
                if (_operatingSystemInfo == null || _operatingSystemInfo.Count == 0)
                    UpdateOperatingSystemInfo();

                return _operatingSystemInfo;
            }
        }

        public static void UpdateOperatingSystemInfo()
        {
            if (_operatingSystemInfo == null)
                _operatingSystemInfo = new Dictionary<OsInfo, object>();

            // Clearing the existing instance instead of replacing it lets references already
            // handed out by OperatingSystemInfo see the refreshed contents.
            _operatingSystemInfo.Clear();

            try
            {
                var mgmtScope = new ManagementScope();
                var osQuery = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                var osSearcher = new ManagementObjectSearcher(mgmtScope, osQuery);
                var osCollection = osSearcher.Get();

                _operatingSystemInfo.Add(OsInfo.IsAdmin, IsUserAdministrator() ? "Yes" : "No");

                foreach (var item in osCollection)
                {
                    _operatingSystemInfo.Add(OsInfo.OsCaption, item["Caption"].ToString());
                    _operatingSystemInfo.Add(OsInfo.OsVersion, item["Version"].ToString());
                }

                // SecurityCenter2 is the WMI namespace where Windows Security Center lists
                // registered antivirus products, addressed here through the local machine name.
                var scope = new ManagementObjectSearcher(@"\\" + Environment.MachineName + @"\root\SecurityCenter2", "SELECT * FROM AntivirusProduct");
                var col = scope.Get();

                var useableList = new List<String>();

                foreach (var row in col)
                    useableList.Add(row.GetPropertyValue("displayName").ToString());

                // The list is stored even when empty, so an empty list means no products were
                // reported rather than a failed query.
                _operatingSystemInfo.Add(OsInfo.Antiviruses, useableList);
            }
            catch (Exception exc)
            {
                // Failures are only logged, and entries added before the exception stay, so the
                // dictionary may hold only some of the keys.
                Log.Error(nameof(UpdateOperatingSystemInfo), exc);
            }
        }

        private static bool IsUserAdministrator()
        {
            //bool value to hold our return value
            bool isAdmin;
            try
            {
                //get the currently logged in user
                var user = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                isAdmin = user.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (UnauthorizedAccessException)
            {
                // A failure to read the current identity is treated as not being an administrator.
                isAdmin = false;
            }
            catch (Exception)
            {
                isAdmin = false;
            }

            return isAdmin;
        }

        public static List<string> GetInstalledNetFrameworkVersions()
        {
            // Opens the registry key for the .NET Framework entry.
            var versionList = new List<string>();

            // Registry32 reads the 32-bit view of HKLM whatever the process bitness, and each
            // subkey of NDP whose name starts with v describes one framework version.
            using (var ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\"))
            {
                foreach (var versionKeyName in ndpKey.GetSubKeyNames())
                    if (versionKeyName.StartsWith("v"))
                    {
                        var versionKey = ndpKey.OpenSubKey(versionKeyName);

                        // Get the .NET Framework version value.
                        var name = (string)versionKey.GetValue("Version", string.Empty);
                        // Get the service pack (SP) number.
                        var sp = versionKey.GetValue("SP", string.Empty).ToString();

                        // Get the installation flag.
                        var install = versionKey.GetValue("Install", "").ToString();

                        if (install == string.Empty) //no install info, must be later.
                        {
                            var value = versionKeyName + " " + name;
                            versionList.Add(value.Trim());
                        }
                        else
                        {
                            if (sp != string.Empty && install == "1")
                            {
                                var value = versionKeyName + " " + name + " SP" + sp;
                                versionList.Add(value.Trim());
                            }
                        }

                        // Keys without their own Version are resolved one level down, where each
                        // subkey with Install "1" adds an entry labelled by the subkey, e.g.
                        // subkey Full, Version 4.8.1, no SP gives "Full 4.8.1".
                        if (name == string.Empty)
                            foreach (var subKeyName in versionKey.GetSubKeyNames())
                            {
                                var subKey = versionKey.OpenSubKey(subKeyName);
                                name = (string)subKey.GetValue("Version", string.Empty);
                                // sp is refreshed only when the subkey has a Version, so otherwise
                                // it keeps the value from the parent key or the previous subkey.
                                if (name != string.Empty)
                                    sp = subKey.GetValue("SP", string.Empty).ToString();
                                install = subKey.GetValue("Install", string.Empty).ToString();
                                // This branch labels the entry with the parent key name, not the
                                // subkey name.
                                if (install == string.Empty)
                                {
                                    var value = versionKeyName + " " + name;
                                    versionList.Add(value.Trim());
                                }
                                else
                                {
                                    if (sp != string.Empty && install == "1")
                                    {
                                        var value = " " + subKeyName + " " + name + " SP" + sp;
                                        versionList.Add(value.Trim());
                                    }
                                    else if (install == "1")
                                    {
                                        var value = " " + subKeyName + " " + name;
                                        versionList.Add(value.Trim());
                                    }
                                }
                            }
                    }
            }

            return versionList;
        }
    }
}
