using System;
using System.IO;
using VelriNia.Common.Log;
using VelriNia.Manager.Core;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// The settings file (settings.xml) of the program.
    /// </summary>
    public static class ConfigurationManager
    {
        private const string SettingsXmlFileName = "settings.xml";

        /// <summary>
        /// Writes the current settings to settings.xml in the given folder, which is created when
        /// missing. Returns false, with the error logged, when the file cannot be written.
        /// </summary>
        public static bool CreateSettingsXmlFile(string folderPath, out string settingsXmlFileFullName)
        {
            settingsXmlFileFullName = Path.Combine(folderPath, SettingsXmlFileName);

            try
            {
                Directory.CreateDirectory(folderPath);
                Settings.ExportSettings(settingsXmlFileFullName);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("ConfigurationManager.CreateSettingsXmlFile(string, out string): Error message: " + ex.Message, ex);
                return false;
            }
        }
    }
}
