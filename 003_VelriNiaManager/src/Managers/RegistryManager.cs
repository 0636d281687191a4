using VelriNia.Common.Log;
using VelriNia.Common.Types;
using VelriNia.Manager.Core;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Security.Permissions;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Class RegistryManager.
    /// </summary>
    public static class RegistryManager
    {
        #region public properties
        public static Color WindowTitleBarDefaultColor = Color.White;
        #endregion public properties

        #region private const string
        private const string RegistrySubKeyWindowsNtCurrentVersion = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion";
        private const string RegistrySubKeyUninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private const string RegistrySubKeyWow6432NodeUninstall = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
        private const string RegistrySubKeyUserChoice = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.{0}\UserChoice";
        private const string RegistrySubKeyUserHttpChoice = @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice";
        private const string RegistrySubKeyWindowsNtCurrentVersionAppCompatFlagsLayers = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers";
        private const string AppCompatFlagDISABLEDXMAXIMIZEDWINDOWEDMODE = "~ DISABLEDXMAXIMIZEDWINDOWEDMODE";
        private const string AppCompatFlagHIGHDPIAWARE = "~ HIGHDPIAWARE";
        private const string AppCompatFlagDPIUNAWARE = "~ DPIUNAWARE";
        private const string AppCompatFlagGDIDPISCALINGDPIUNAWARE = "~ GDIDPISCALING DPIUNAWARE";
        private const string VelriNiaUninstallSubKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{C48941DB-7DFB-4273-86E5-1FD54ECAAF0B}_is1";
        private const string RegistrySubKeyDWM = "SOFTWARE\\Microsoft\\Windows\\DWM";
        private const string EntryNameColorizationColor = "ColorizationColor";
        private const string EntryNameColorizationColorBalance = "ColorizationColorBalance";
        private const string EntryNameColorPrevalence = "ColorPrevalence";
        private const string EntryNameUninstallString = "UninstallString";
        // RegistryRootKey
        private const string HKEY_CLASSES_ROOT = "HKEY_CLASSES_ROOT";
        private const string HKEY_CURRENT_USER = "HKEY_CURRENT_USER";
        private const string HKEY_LOCAL_MACHINE = "HKEY_LOCAL_MACHINE";
        private const string HKEY_USERS = "HKEY_USERS";
        private const string HKEY_CURRENT_CONFIG = "HKEY_CURRENT_CONFIG";
        // ShellMenu
        private const string OpenInVelriNiaEditorContextMenuItemName = "OpenInVelriNiaEditor";
        private const string ShellMenuName = @"shell\OpenInVelriNiaEditor";
        private const string ShellMenuCommand = @"shell\OpenInVelriNiaEditor\command";
        private const string BackSlash = "\\";
        private const string DoubleBackSlash = "\\";
        private const string WhiteSpace = " ";
        private const string OpenApplicationParameter = "%1";
        // Autorun
        public const string RegistrySubKeyAutoRun = @"Software\Microsoft\Windows\CurrentVersion\Run\";
        #endregion private const string

        #region private methods

        /// <summary>
        /// Check registry permission for access to edit registry.
        /// </summary>
        /// <param name="registryRootKeyName">The registry root key name.</param>
        /// <returns>The check registry permission method gave an answer.</returns>
        private static bool CheckRegistryPermissionAccess(string registryRootKeyName)
        {
            // The result stays false unless Demand completes, so any exception, whatever its type,
            // reports that access is not granted.
            bool accessToRegistryIsGranted = false;
            try
            {
                //create a registry permission
                RegistryPermission registryPermission = new RegistryPermission(RegistryPermissionAccess.Write, registryRootKeyName + BackSlash + ShellMenuName);
                //add more locations to check
                registryPermission.AddPathList(RegistryPermissionAccess.Write, registryRootKeyName + BackSlash + ShellMenuCommand);
                //check the registry permission
                registryPermission.Demand();
                accessToRegistryIsGranted = true;
            }
            catch (ArgumentException)
            {
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (Exception)
            {
            }
            return accessToRegistryIsGranted;
        }

        /// <summary>
        /// Gets the Date the application was installed from the Uninstall key subkeys of the registry.
        /// </summary>
        /// <param name="installDate">The install date.</param>
        /// <param name="registrySubKey">The registry sub key.</param>
        /// <param name="applicationName">Name of the application.</param>
        /// <param name="applicationPublisher">The application publisher.</param>
        /// <returns></returns>
        private static bool GetInstallDateByAppName(out DateTime? installDate, string registrySubKey, string applicationName, string applicationPublisher)
        {
            // The result is true only when at least one matching subkey has a non-blank
            // InstallDate.
            bool isSucceeded = false;
            installDate = null;
            try
            {
                RegistryKey sk1 = Registry.LocalMachine.OpenSubKey(registrySubKey);
                if (sk1 != null)
                {
                    // Every subkey under the Uninstall key is opened in turn. The loop does not
                    // stop at the first match, so if several entries match, the date from the last
                    // matching subkey wins.
                    foreach (RegistryKey sk2 in sk1.GetSubKeyNames().Select(keyName => sk1.OpenSubKey(keyName)))
                    {
                        var displayName = sk2.GetValue("DisplayName") as string;
                        // Looking for the application by Display name value
                        if (!string.IsNullOrWhiteSpace(displayName) && displayName.Contains(applicationName))
                        {
                            // With no publisher filter given, any entry whose name matches is
                            // accepted. With a filter, the Publisher value must exist and contain
                            // the filter text.
                            bool checkPublisher = true;
                            if (!string.IsNullOrWhiteSpace(applicationPublisher))
                            {
                                var publisher = sk2.GetValue("Publisher") as string;
                                checkPublisher = !string.IsNullOrWhiteSpace(publisher) && publisher.Contains(applicationPublisher);
                            }
                            if (checkPublisher)
                            {
                                var name = sk2.GetValue("InstallDate") as string;
                                if (!string.IsNullOrWhiteSpace(name))
                                {
                                    // InstallDate is stored as eight digits, for example
                                    // "20230415", which parses to 15 April 2023. Any other form
                                    // throws a FormatException, which the catch below logs before
                                    // the method returns false.
                                    installDate = DateTime.ParseExact(name, "yyyyMMdd", null);
                                    isSucceeded = true;
                                }
                            }
                        }
                    }
                    sk1.Close();
                }
            }
            catch (Exception ex)
            {
                // Any registry or parse failure is logged here and reported through the false
                // return value, not rethrown.
                Log.Error("RegistryManager.GetInstallDateByAppName(out DateTime?, string, string, string) ==> Error: " + ex.Message, ex);
            }
            return isSucceeded;
        }

        #endregion private methods

        #region public methods

        /// <summary>
        /// Determines if the key's value name is exists.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="subKey">The child subkey of key.</param>
        /// <param name="valueName">The value name.</param>
        /// <returns></returns>
        public static bool IsValueName(RegistryKey key, string subKey, string valueName)
        {
            bool result = false;
            // The subkey is opened read-only. A missing subkey gives false rather than an
            // exception.
            var rk = key.OpenSubKey(subKey, false);
            if (rk != null)
            {
                // Value names are compared with ordinal, case-sensitive equality. Registry names
                // are case-insensitive, so a value that differs only in case is reported as
                // absent.
                result = rk.GetValueNames().FirstOrDefault(value => value.Equals(valueName)) != null;
            }
            return result;
        }

        /// <summary>
        /// Determines if key's value is exists.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="subKey">The child subkey of key.</param>
        /// <param name="valueName">The value name.</param>
        /// <returns>Return true, if the key's value is specified and exists, otherwise return false.</returns>
        public static bool IsValue(RegistryKey key, string subKey, string valueName)
        {
            bool result = false;
            var registryKey = key.OpenSubKey(subKey, false);
            if (registryKey != null)
            {
                // A value that exists but holds null data reads the same as a missing value here.
                result = registryKey.GetValue(valueName) != null;
                registryKey.Close();
            }
            return result;
        }
        /// <summary>
        /// Sets the key's value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="subKey">The child subkey of key.</param>
        /// <param name="valueName">The value name.</param>
        /// <param name="value">The value.</param>
        /// <param name="registryValueKind">Kind of the registry value.</param>
        /// <returns></returns>
        public static bool SetValue(RegistryKey key, string subKey, string valueName, object value, RegistryValueKind registryValueKind)
        {
            bool result = false;
            // The subkey is created when it cannot be opened for writing, so a missing key path
            // does not stop the value from being written.
            var registryKey = key.OpenSubKey(subKey, true) ?? key.CreateSubKey(subKey);
            if (registryKey != null)
            {
                registryKey.SetValue(valueName, value, registryValueKind);
                result = true;
                registryKey.Close();
            }
            return result;
        }
        /// <summary>
        /// Gets the key's value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="subKey">The child subkey of key.</param>
        /// <param name="valueName">The value name.</param>
        /// <returns></returns>
        public static object GetValue(RegistryKey key, string subKey, string valueName)
        {
            // The result is null both when the subkey is missing and when the value is missing.
            object val = null;
            var registryKey = key.OpenSubKey(subKey, false);
            if (registryKey != null)
            {
                val = registryKey.GetValue(valueName);
                registryKey.Close();
            }
            return val;
        }
        /// <summary>
        /// Gets the key's value as hexadecimal.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="subKey">The child subkey of key.</param>
        /// <param name="valueName">The value name.</param>
        /// <returns></returns>
        public static object GetHexValue(RegistryKey key, string subKey, string valueName)
        {
            object result = null;
            var registryKey = key.OpenSubKey(subKey, false);
            if (registryKey != null)
            {
                var val = registryKey.GetValue(valueName);
                int intVal;
                // The value is accepted only when its text form parses as a decimal int. A DWORD
                // such as -1000000 becomes the hex string "FF0BDC00", because negative numbers are
                // formatted as two's complement.
                if (val != null && int.TryParse(val.ToString(), out intVal))
                {
                    // Convert int to hex string
                    result = intVal.ToString("X");
                    registryKey.Close();
                }
            }

            return result;
        }
        /// <summary>
        /// Deletes the key's value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="subKey">The child subkey of key.</param>
        /// <param name="valueName">The value name.</param>
        /// <returns></returns>
        public static bool DeleteValue(RegistryKey key, string subKey, string valueName)
        {
            bool result = false;
            // The key is opened writable because the value may be deleted from it.
            var registryKey = key.OpenSubKey(subKey, true);
            if (registryKey != null)
            {
                // If value name exists
                if (registryKey.GetValue(valueName) != null)
                {
                    registryKey.DeleteValue(valueName);
                    result = true;
                }
                registryKey.Close();
            }
            return result;
        }
        /// <summary>
        /// Sets the application compatibility flag
        /// </summary>
        /// <param name="appPath">The application path.</param>
        /// <param name="appCompatFlag">The application compatibility flag.</param>
        /// <returns>True, if successfully created, if not - false.</returns>
        public static bool SetAppCompatFlag(string appPath, string appCompatFlag = AppCompatFlagHIGHDPIAWARE)
        {
            bool result = false;
            if (!string.IsNullOrWhiteSpace(appPath))
            {
                // Only paths ending in ".exe", in any letter case, are accepted. Other paths and
                // blank flags leave the registry untouched and return false.
                if (appPath.EndsWith("." + FileFormat.Exe.ToString(), StringComparison.OrdinalIgnoreCase) && !string.IsNullOrWhiteSpace(appCompatFlag))
                {
                    // The Layers key is opened in the current user hive and is not created. If it
                    // does not exist, nothing is written and the method returns false.
                    var registryKey = Registry.CurrentUser.OpenSubKey(RegistrySubKeyWindowsNtCurrentVersionAppCompatFlagsLayers, true);
                    if (registryKey != null)
                    {
                        // The full executable path is the value name, and the flag string such as
                        // "~ HIGHDPIAWARE" is the data. Calling this again for the same path
                        // replaces the earlier flag.
                        registryKey.SetValue(appPath, appCompatFlag);
                        result = true;
                        registryKey.Close();
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Deletes the application compatibility flag
        /// </summary>
        /// <param name="appPath">The application path.</param>
        /// <returns>True, if successfully deleted, if not - false.</returns>
        public static bool DeleteAppCompatFlag(string appPath)
        {
            bool result = false;
            if (!string.IsNullOrWhiteSpace(appPath))
            {
                // Returns false when no flag was stored for this path.
                result = DeleteValue(Registry.CurrentUser, RegistrySubKeyWindowsNtCurrentVersionAppCompatFlagsLayers, appPath);
            }
            return result;
        }
        /// <summary>
        /// Gets the Windows operating system version.
        /// </summary>
        /// <returns></returns>
        public static string GetWindowsOsVersion()
        {
            //Get Operating system information.
            switch (System.Environment.OSVersion.Version.Major)
            {
                // Major version 4 or 5 is reported directly from the runtime, for example "Windows
                // NT 5.1".
                case 4:
                case 5:
                    //Windows XP And Windows 2000
                    return "Windows NT " + Environment.OSVersion.Version.ToString(2);
                // On major version 6, the runtime may report 6.2 even on newer systems, so the
                // registry is read instead.
                case 6:
                    try
                    {
                        //Windows Vista, Windows 7, Windows 8
                        using (RegistryKey registryKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, string.Empty).OpenSubKey(RegistrySubKeyWindowsNtCurrentVersion))
                        {
                            if (registryKey != null)
                            {
                                // The numeric major and minor values are preferred when both
                                // exist. For example, 10 and 0 give "Windows NT 10.0".
                                int? curVer = (int?)registryKey.GetValue("CurrentMajorVersionNumber", null);
                                int? minVer = (int?)registryKey.GetValue("CurrentMinorVersionNumber", null);

                                if (curVer != null && minVer != null)
                                {
                                    return string.Format("Windows NT {0}.{1}", curVer, minVer);
                                }

                                // When the numeric values are absent, the CurrentVersion string,
                                // such as "6.1", is used.
                                string curVerAsString = (string)registryKey.GetValue("CurrentVersion", null);
                                if (!string.IsNullOrEmpty(curVerAsString))
                                {
                                    return "Windows NT " + curVerAsString;
                                }
                                return "Windows NT " + Environment.OSVersion.Version.ToString(2);
                            }
                        }
                    }
                    catch
                    {
                        // Any failure to read the registry falls back to the runtime version, so
                        // this branch never throws.
                        return "Windows NT " + Environment.OSVersion.Version.ToString(2);
                    }
                    break;
            }
            // Any other major version, or a null registry key, yields an empty string.
            return string.Empty;
        }
        /// <summary>
        /// Create the context menu item for the specified file extension value - <paramref name="fileExtension"/>.
        /// </summary>
        /// <param name="fileExtension">The file extension (default value is ".txt").</param>
        /// <param name="contextMenuItemText">The context menu item text (default value is "Open in VelriNia Editor").</param>
        /// <param name="menuName">The registry shell menu name.</param>
        /// <param name="menuCommand">The registry shell menu command.</param>
        /// <param name="parameter">The menu item parameter value.</param>
        public static bool CreateContextMenuItem(string fileExtension = ".txt", string contextMenuItemText = "Open in &VelriNia Editor", string menuName = ShellMenuName, string menuCommand = ShellMenuCommand, string parameter = OpenApplicationParameter)
        {
            bool isSucceeded = false;
            // Nothing is written unless write permission is granted for the shell menu paths under
            // HKEY_CLASSES_ROOT.
            if (CheckRegistryPermissionAccess(RegistryManager.HKEY_CLASSES_ROOT))
            {
                using (RegistryKey registryKeyFileExtension = Registry.ClassesRoot.OpenSubKey(fileExtension))
                {
                    if (registryKeyFileExtension != null)
                    {
                        //return the name the application to use to open files of this type.
                        var registryKeyDefaultIcon = registryKeyFileExtension.GetValue(string.Empty).ToString();
                        registryKeyFileExtension.Close();

                        if (!string.IsNullOrWhiteSpace(registryKeyDefaultIcon))
                        {
                            // The class key is opened writable so the shell subkeys can be created
                            // beneath it.
                            var registryKeyText = Registry.ClassesRoot.OpenSubKey(registryKeyDefaultIcon, true);
                            if (registryKeyText != null)
                            {
                                // The menu key's default value is the text shown in the context
                                // menu. An ampersand marks the access key, so "&VelriNia"
                                // underlines the C.
                                var registryKeyCommand = registryKeyText.OpenSubKey(menuName);
                                if (registryKeyCommand == null)
                                {
                                    registryKeyCommand = registryKeyText.CreateSubKey(menuName);
                                }
                                if (registryKeyCommand != null)
                                {
                                    registryKeyCommand.SetValue(string.Empty, contextMenuItemText);
                                    registryKeyCommand.Close();
                                }
                                var registryKeyValue = registryKeyText.OpenSubKey(menuCommand);
                                if (registryKeyValue == null)
                                {
                                    // The command key's default value is the command line the
                                    // shell runs for the menu item.
                                    registryKeyValue = registryKeyText.CreateSubKey(menuCommand);
                                }
                                if (registryKeyValue != null)
                                {
                                    var execPath = Settings.ApplicationExecutablePath;

                                    if (parameter == null)
                                    {
                                        // A null parameter writes the bare executable path.
                                        // Otherwise a space and the parameter are appended, so the
                                        // default gives "<exe> %1" and the shell substitutes the
                                        // chosen file for %1.
                                        registryKeyValue.SetValue(string.Empty, execPath);
                                    }
                                    else
                                    {
                                        registryKeyValue.SetValue(string.Empty, execPath + WhiteSpace + parameter);
                                    }
                                    registryKeyValue.Close();
                                }
                                registryKeyText.Close();
                                // Success means the class key was reached and opened. The writes
                                // themselves are not checked individually.
                                isSucceeded = true;
                            }
                        }
                    }
                }
            }
            return isSucceeded;
        }
        /// <summary>
        /// Delete the context menu item for the specified file extension value - <paramref name="fileExtension"/>.
        /// </summary>
        /// <param name="fileExtension">The file extension (default value is ".txt").</param>
        /// <param name="menuName">The registry shell menu name.</param>
        /// <param name="menuCommand">The registry shell menu command.</param>
        public static bool DeleteContextMenuItem(string fileExtension = ".txt", string menuName = ShellMenuName, string menuCommand = ShellMenuCommand)
        {
            bool isSucceeded = false;
            // The same permission check as in creation guards the deletion.
            if (CheckRegistryPermissionAccess(RegistryManager.HKEY_CLASSES_ROOT))
            {
                using (RegistryKey registryKeyFileExtension = Registry.ClassesRoot.OpenSubKey(fileExtension))
                {
                    if (registryKeyFileExtension != null)
                    {
                        //return the name the application to use to open files of this type.
                        var registryKeyDefaultIcon = registryKeyFileExtension.GetValue(string.Empty).ToString();
                        registryKeyFileExtension.Close();

                        if (registryKeyDefaultIcon != null && registryKeyDefaultIcon.Length > 0)
                        {
                            var registryKeyText = Registry.ClassesRoot.OpenSubKey(registryKeyDefaultIcon, true);
                            if (registryKeyText != null)
                            {
                                // The command subkey is deleted before the menu key, because
                                // DeleteSubKey throws when the key being removed still has
                                // subkeys.
                                var registryKeyCommand = registryKeyText.OpenSubKey(menuCommand);
                                if (registryKeyCommand != null)
                                {
                                    // The handle is closed before the key is deleted so no open
                                    // handle remains on it.
                                    registryKeyCommand.Close();
                                    registryKeyText.DeleteSubKey(menuCommand);
                                }
                                var registryKeyName = registryKeyText.OpenSubKey(menuName);
                                if (registryKeyName != null)
                                {
                                    registryKeyName.Close();
                                    registryKeyText.DeleteSubKey(menuName);
                                }
                                registryKeyText.Close();
                                // Returns true even when neither subkey existed, so calling this
                                // again is harmless.
                                isSucceeded = true;
                            }

                        }
                    }
                }
            }
            return isSucceeded;
        }
        /// <summary>
        /// Gets the Date the application was installed from the Uninstall key subkeys of the registry (<paramref name="installDate"/>).
        /// After search, if the application <paramref name="installDate"/> is not found, will return false and <paramref name="installDate"/> will be null.
        /// Otherwise, return true and <paramref name="installDate"/> will contain the Date the application was installed.
        /// </summary>
        /// <param name="installDate">Contains the Date the application was installed, if it was found.</param>
        /// <param name="appName">Name of the application.</param>
        /// <param name="appPublisher">The application publisher.</param>
        /// <returns></returns>
        public static bool GetInstallDateByAppName(out DateTime? installDate, string appName = "VelriNia", string appPublisher = "Evvezo")
        {
            bool isSucceeded = false;
            // A blank name never matches, so the search is skipped and the date stays null.
            if (string.IsNullOrWhiteSpace(appName))
            {
                installDate = null;
            }
            else if (GetInstallDateByAppName(out installDate, RegistrySubKeyUninstall, appName, appPublisher))
            {
                isSucceeded = true;
            }
            else if (GetInstallDateByAppName(out installDate, RegistrySubKeyWow6432NodeUninstall, appName, appPublisher))
            {
                isSucceeded = true;
            }
            else
            {
                installDate = null;
            }
            return isSucceeded;
        }
        /// <summary>
        /// Gets a list with the full names of all the applications installed on the current machine.
        /// </summary>
        /// <returns></returns>
        public static List<string> GetInstalledApplicationNames()
        {
            var resultList = new List<string>();

            // Entries are gathered from the per-user key and from both machine-wide views, so
            // 32-bit and 64-bit installs are both listed.
            var appNamesCurrentUser = GetValues(Registry.CurrentUser, RegistrySubKeyUninstall, "DisplayName");
            resultList.AddRange(appNamesCurrentUser);

            var appNamesLocalMachine = GetValues(Registry.LocalMachine, RegistrySubKeyUninstall, "DisplayName");
            resultList.AddRange(appNamesLocalMachine);

            var appNamesLocalMachine6432Node = GetValues(Registry.LocalMachine, @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall", "DisplayName");
            resultList.AddRange(appNamesLocalMachine6432Node);

            // Sorted, then duplicates removed, so an application registered in several hives
            // appears once.
            return resultList.OrderBy(ian => ian).Distinct().ToList();
        }
        /// <summary>
        /// Gets a list with values for a valueName of key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="subKeyPath">The subKeyPath</param>
        /// <param name="valueName">The valueName</param>
        /// <returns></returns>
        public static List<string> GetValues(RegistryKey key, string subKeyPath, string valueName)
        {
            var resultList = new List<string>();

            //iterate against SUBKEYS of passed in Registry key
            if (key != null && !string.IsNullOrWhiteSpace(subKeyPath) && !string.IsNullOrWhiteSpace(valueName))
            {
                using (RegistryKey rk = key.OpenSubKey(subKeyPath))
                {
                    // Each child key is opened in turn. Only children that hold the named value
                    // contribute an entry, and null data is skipped.
                    var subKeys = rk.GetSubKeyNames();
                    foreach (var sk in subKeys)
                    {
                        using (var myKey = rk.OpenSubKey(sk))
                        {
                            //iterate against YOUR NAME VALUE PAIR
                            if (myKey.GetValueNames().Contains(valueName))
                            {
                                //get the value
                                var value = myKey.GetValue(valueName);
                                if(value != null)
                                {
                                    resultList.Add(value.ToString());
                                }
                            }
                        }
                    }
                }
            }
            return resultList;
        }
        /// <summary>
        /// Gets the color of the in active window title bar system.
        /// </summary>
        /// <returns></returns>
        public static Color GetInActiveWindowTitleBarSystemColor()
        {
            // The inactive title bar colour is always the configured default.
            return WindowTitleBarDefaultColor;
        }
        /// <summary>
        /// Gets the color of the active window title bar system.
        /// </summary>
        /// <returns></returns>
        public static Color GetActiveWindowTitleBarSystemColor()
        {
            // The default colour is returned unless ColorPrevalence equals 1, which means the
            // accent colour is applied to title bars.
            Color resultColor = WindowTitleBarDefaultColor;
            var colorizationColor = GetHexValue(Registry.CurrentUser, RegistrySubKeyDWM, EntryNameColorizationColor);
            var colorPrevalence = GetValue(Registry.CurrentUser, RegistrySubKeyDWM, EntryNameColorPrevalence);
            int colorPrevalenceInt;
            if (colorPrevalence != null && int.TryParse(colorPrevalence.ToString(), out colorPrevalenceInt) && colorPrevalenceInt == 1)
            {
                var colorizationColorHex = GetHexValue(Registry.CurrentUser, RegistrySubKeyDWM, EntryNameColorizationColor);
                if (colorizationColorHex != null)
                {
                    var colorizationColorHexStr = colorizationColorHex.ToString().Trim();
                    // Only an eight-digit hex string in AARRGGBB form is used. For example,
                    // "C40078D7" gives red 0x00, green 0x78 and blue 0xD7. The alpha pair is
                    // ignored, so the colour is opaque.
                    if (!string.IsNullOrWhiteSpace(colorizationColorHexStr) && colorizationColorHexStr.Length.Equals(8))
                    {
                        int red = int.Parse(colorizationColorHexStr[2].ToString() + string.Empty + colorizationColorHexStr[3].ToString(), NumberStyles.HexNumber);
                        int green = int.Parse(colorizationColorHexStr[4].ToString() + string.Empty + colorizationColorHexStr[5].ToString(), NumberStyles.HexNumber);
                        int blue = int.Parse(colorizationColorHexStr[6].ToString() + string.Empty + colorizationColorHexStr[7].ToString(), NumberStyles.HexNumber);
                        resultColor = Color.FromArgb(red, green, blue);
                    }
                }

            }
            return resultColor;
        }

        /// <summary>
        /// Convert color in dword format to ARGB color
        /// </summary>
        /// <param name="color">Color in dword format (ex. dwColor value in DWMATTRIB enum of dwmapi.dll library)</param>
        /// <returns></returns>
        public static Color ColorFromArgbDword(uint color)
        {
            // The DWORD is split into bytes from the top down. For example, 0x80FF8000 gives alpha
            // 128, red 255, green 128 and blue 0.
            return Color.FromArgb(
                alpha: (byte)((color & 0xFF0000_00u) >> 24),
                red: (byte)((color & 0x00FF00_00u) >> 16),
                green: (byte)((color & 0x0000FF_00u) >> 8),
                blue: (byte)((color & 0x000000_FFu)));
        }
        /// <summary>
        /// Gets the full registry-registered executable file path for the specified file extension <paramref name="fileExtension"/>.
        /// </summary>
        /// <param name="fileExtension">A string that represents the file extension (for instance, "txt").</param>
        /// <returns></returns>
        public static string GetExecutableFilePath(string fileExtension)
        {
            // A null, empty or blank extension throws, because no UserChoice key can be built from
            // it.
            if (string.IsNullOrWhiteSpace(fileExtension))
            {
                throw new ArgumentNullException("fileExtension");
            }
            // A leading dot is removed because the key format already adds one. Both ".txt" and
            // "txt" open "FileExts\.txt\UserChoice".
            if (fileExtension.StartsWith("."))
            {
                fileExtension = fileExtension.Substring(1);
            }
            // Get executable file path from url query registry key
            string exePath = null;
            RegistryKey uCR = null;
            RegistryKey confURLKey = null;
            try
            {
                // The user's chosen ProgId is read, then its shell\open\command default value. A
                // missing key causes an exception, which is logged, and the result stays null.
                uCR = Registry.CurrentUser.OpenSubKey(string.Format(RegistrySubKeyUserChoice, fileExtension), false);
                object progId = uCR.GetValue("ProgId");
                if (progId != null)
                {
                    confURLKey = Registry.ClassesRoot.OpenSubKey(progId + "\\shell\\open\\command", false);
                    object confURLRoot = confURLKey.GetValue(null);

                    if (confURLRoot != null)
                    {
                        // The command is lowercased and quotes are removed. For example,
                        // "\"C:\\App\\a.exe\" \"%1\"" becomes "c:\\app\\a.exe %1".
                        string strWithExe = confURLRoot.ToString().ToLower().Replace("" + "\"", "");
                        if (!strWithExe.EndsWith(".exe"))
                        {
                            // Any arguments after the last ".exe" are cut off, so "c:\\app\\a.exe
                            // %1" becomes "c:\\app\\a.exe".
                            exePath = strWithExe.Substring(0, (strWithExe.LastIndexOf(".exe") + (".exe".Length)));
                        }
                        else
                        {
                            exePath = strWithExe;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VelriNia.Common.Log.Log.Error("RegistryManager.GetExecutableFilePath(string) ==> Error: " + ex.Message, ex);
            }
            finally
            {
                // Both keys are closed in finally, whichever step failed.
                if (uCR != null)
                {
                    uCR.Close();
                }
                if (confURLKey != null)
                {
                    confURLKey.Close();
                }
            }
            return exePath;
        }
        /// <summary>
        /// Gets the default web browser file path.
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultWebBrowserFilePath()
        {
            string exePath = null;
            RegistryKey uCR = null;
            RegistryKey confURLKey = null;
            try
            {
                // The http protocol's UserChoice ProgId is used first to find the browser.
                uCR = Registry.CurrentUser.OpenSubKey(RegistrySubKeyUserHttpChoice, false);
                object progId = uCR.GetValue("ProgId");
                if (progId != null)
                {
                    confURLKey = Registry.ClassesRoot.OpenSubKey(progId + "\\shell\\open\\command", false);
                    object confURLRoot = confURLKey.GetValue(null);

                    if (confURLRoot != null)
                    {
                        // The same quote removal and argument trimming is applied as for file
                        // extensions.
                        string strWithExe = confURLRoot.ToString().ToLower().Replace("" + "\"", "");
                        if (!strWithExe.EndsWith(".exe"))
                        {
                            exePath = strWithExe.Substring(0, (strWithExe.LastIndexOf(".exe") + (".exe".Length)));
                        }
                        else
                        {
                            exePath = strWithExe;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VelriNia.Common.Log.Log.Error("RegistryManager.GetDefaultWebBrowserFilePath() ==> Error: " + ex.Message, ex);
            }
            finally
            {
                if (uCR != null)
                {
                    uCR.Close();
                }
                if (confURLKey != null)
                {
                    confURLKey.Close();
                }
            }
            // When no http association is found, the handler registered for .html files is used
            // instead.
            if (exePath == null)
            {
                exePath = GetExecutableFilePath("html");
            }

            return exePath;
        }
        /// <summary>
        /// Gets the executable uninstall file path.
        /// </summary>
        /// <returns></returns>
        public static string GetExecutableUninstallFilePath()
        {
            // Reads the uninstall command of this application from the machine-wide Uninstall key.
            // Returns null if the key or the value is absent.
            return (string)GetValue(Registry.LocalMachine, RegistryManager.VelriNiaUninstallSubKey, EntryNameUninstallString);
        }

        #endregion public methods
    }
}
