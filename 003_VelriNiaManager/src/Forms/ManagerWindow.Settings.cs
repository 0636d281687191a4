/*
 * Lets the user import or export the manager's settings through a file. Each method asks for a
 * path in a modal dialog with the same XML filter and default file name, and passes it to the
 * static Settings import or export. Any exception is logged and shown in an error box owned by the
 * window. A cancelled dialog ends the call before the settings are touched.
 */
using System;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Localization;
using Settings = VelriNia.Manager.Core.Settings;

namespace VelriNia.Manager.Forms
{
    public partial class ManagerWindow : Form
    {
        /// <summary>
        /// Uses the dialog filter format of a display text and a pattern separated by a bar, so
        /// both dialogs list only .xml files by default.
        /// </summary>
        private const string SettingsFileFilter = "XML (*.xml)|*.xml";
        private const string SettingsFileName = "settings.xml";

        /// <summary>
        /// Main menu Options, Import settings: reads a settings file into the settings and stores
        /// them; the settings then ask for a restart (RestartRequested).
        /// </summary>
        private void ImportSettings()
        {
            using (var openFileDialog = new OpenFileDialog { Title = Strings.ImportSettings, Filter = SettingsFileFilter, FileName = SettingsFileName })
            {
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    Settings.ImportSettings(openFileDialog.FileName);
                }
                catch (Exception ex)
                {
                    // The exception is caught here instead of being passed on, so an unreadable or
                    // invalid file does not end the window. Its message is both logged and shown
                    // to the user.
                    Log.Error("ManagerWindow.ImportSettings(): Error message: " + ex.Message, ex);
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, Settings.FullProductName + " - " + Strings.ImportSettings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Main menu Options, Export settings: writes the settings to a settings file.
        /// </summary>
        private void ExportSettings()
        {
            using (var saveFileDialog = new SaveFileDialog { Title = Strings.ExportSettings, Filter = SettingsFileFilter, FileName = SettingsFileName })
            {
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    Settings.ExportSettings(saveFileDialog.FileName);
                    // This notice follows the export call, so it appears only when writing the
                    // file did not throw.
                    System.Windows.Forms.MessageBox.Show(this, Strings.SettingsFileWasCreated, Settings.FullProductName + " - " + Strings.ExportSettings, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    Log.Error("ManagerWindow.ExportSettings(): Error message: " + ex.Message, ex);
                    System.Windows.Forms.MessageBox.Show(this, ex.Message, Settings.FullProductName + " - " + Strings.ExportSettings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
