/*
 * A modal dialog that adds or edits one entry in IgnoredApplicationsManager.Instance.IgnoredApps.
 * The constructor records add or edit mode in the form's Tag, and the starting title and path in
 * each text box's Tag. OK validates the title and the path, then adds or updates the entry in
 * place and closes with DialogResult.OK. Each failure is shown through the error provider beside
 * its field instead of closing the dialog. Two side buttons fill the path from a file dialog or
 * open the running-applications window.
 */
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Managers;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public partial class IgnoredAppEditorWindow : Form
    {
        #region ctors

        /// <summary>
        /// Instantiates an instance of this class
        /// </summary>
        /// <param name="title">set a value {null} to add new application</param>
        /// <param name="filePath">path of the application's executable file</param>
        public IgnoredAppEditorWindow(string title = null, string filePath = null)
        {
            // InitializeControls positions and fills the controls, so it has to run after
            // InitializeComponent has created them.
            InitializeComponent();
            InitializeControls(title, filePath);
            ApplyLocalization();
        }

        #endregion

        #region Initialize
        private void InitializeControls(string title, string filePath)
        {
            Helpers.FormHelper.InitializeFontFamily(this);

            btnShowFileDialog.Size = new Size(20, 20);
            buttonShowRunningApplications.Size = new Size(20, 20);

            // The buttons are laid out from the text box. With txtPath at X=18 and width 272, the
            // browse button lands at X=306 and the running-apps button at 306+20+8=334.
            btnShowFileDialog.Location = new Point(txtPath.Location.X + txtPath.Width + 16, txtPath.Location.Y);
            buttonShowRunningApplications.Location = new Point(btnShowFileDialog.Location.X + btnShowFileDialog.Width + 8, txtPath.Location.Y);
            
            // A null title means add mode (true). btnOk_Click reads this back with a cast to bool.
            Tag = title == null;
            txtTitle.Tag = txtTitle.Text = title;
            // The Tag keeps the starting path. In edit mode it identifies the entry being edited,
            // even after the text box is changed.
            txtPath.Tag = txtPath.Text = filePath;
        }

        void ApplyLocalization()
        {
            Text = Strings.IgnoredApplicationEditor;
            gbAppName.Text = Strings.ApplicationName;
            gbAppPath.Text = Strings.ExecutableFilePath;
            new ToolTip().SetToolTip(btnShowFileDialog, Strings.SearchForExecutableFile);
            new ToolTip().SetToolTip(buttonShowRunningApplications, Strings.SearchForApplication);
            btnOk.Text = Strings.Ok;
            btnCancel.Text = Strings.Cancel;
        }
        #endregion
        
        #region Events

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Earlier errors are cleared first, so at most the current failure is marked.
            applicationErrorProvider.SetError(txtTitle, null);
            applicationErrorProvider.SetError(txtPath, null);

            string windowTitle = txtTitle.Text;

            if(windowTitle == null)
            {
                applicationErrorProvider.SetError(txtTitle, Strings.ApplicationNameIsNotSpecified);
                return;
            }

            windowTitle = windowTitle.Trim();

            if (string.IsNullOrWhiteSpace(windowTitle))
            {
                applicationErrorProvider.SetError(txtTitle, Strings.ApplicationNameIsNotSpecified);
                return;
            }

            // The trimmed title must have at least two characters. For example, " a " becomes "a"
            // and is rejected.
            if (windowTitle.Length < 2)
            {
                applicationErrorProvider.SetError(txtTitle, Strings.ApplicationNameIsNotSpecified);
                return;
            }
            
            string applicationPath = txtPath.Text;

            if (applicationPath == null)
            {
                applicationErrorProvider.SetError(txtPath, Strings.ApplicationPathIsNotSpecified);
                return;
            }
            // The path is trimmed and lowercased before any check, so it is stored in lower case.
            applicationPath = applicationPath.Trim().ToLower();

            if (string.IsNullOrWhiteSpace(applicationPath))
            {
                applicationErrorProvider.SetError(txtPath, Strings.ApplicationPathIsNotSpecified);
                return;
            }

            if (applicationPath.Length < 2)
            {
                applicationErrorProvider.SetError(txtPath, Strings.ApplicationPathIsNotSpecified);
                return;
            }

            // Only a path to an existing file goes on. Any other path falls through to the
            // FileDoesNotExist error at the end.
            if (File.Exists(applicationPath))
            {
                bool isAddNewApp = (bool)Tag;
                string oldApplicationPath = (string)txtPath.Tag;

                var ignoredApp = IgnoredApplicationsManager.Instance.IgnoredApps.FirstOrDefault(i => i.Path.Equals(applicationPath, StringComparison.OrdinalIgnoreCase));

                // The duplicate check runs when adding, or when an edit changes the path. An edit
                // that keeps its path would otherwise find itself as a duplicate.
                if ((isAddNewApp) || (!isAddNewApp && !oldApplicationPath.Equals(applicationPath, StringComparison.OrdinalIgnoreCase)))
                {
                    if (ignoredApp != null)
                    {
                        applicationErrorProvider.SetError(txtPath, Strings.ApplicationWithTheSameFilePathAlreadyExists);
                        return;
                    }
                }

                if (isAddNewApp)
                {
                    IgnoredApplicationsManager.Instance.IgnoredApps.Add(new IgnoredApplication { Title = windowTitle, Path = applicationPath });
                }
                else
                {
                    // Reaching here in edit mode, a non-null ignoredApp can only be the entry
                    // itself, because its path was unchanged. Otherwise the entry is looked up by
                    // its old path. If neither is found, nothing changes, yet the dialog still
                    // closes with OK.
                    var editedApp = ignoredApp ?? IgnoredApplicationsManager.Instance.IgnoredApps.FirstOrDefault(i => i.Path.Equals(oldApplicationPath, StringComparison.OrdinalIgnoreCase));

                    if (editedApp != null)
                    {
                        editedApp.Title = windowTitle;
                        editedApp.Path = applicationPath;
                    }
                }

                DialogResult = DialogResult.OK;
                this.Close();

                return;
            }

            applicationErrorProvider.SetError(txtPath, Strings.FileDoesNotExist);
        }

        private void btnShowFileDialog_Click(object sender, EventArgs e)
        {
            applicationErrorProvider.SetError(txtTitle, null);
            applicationErrorProvider.SetError(txtPath, null);

            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Title = Settings.FullProductVersionName,
                Filter = $"{Strings.ExecutableFiles}(*.exe)|*.exe",
                CheckPathExists = true
            };

            fileDialog.CheckPathExists = true;
            if (!string.IsNullOrWhiteSpace(txtPath.Text))
            {
                // The dialog opens in the folder of the current path text.
                fileDialog.InitialDirectory = Path.GetDirectoryName(txtPath.Text.Trim());
            }

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = fileDialog.FileName;
            }
        }

        private void buttonShowRunningApplications_Click(object sender, EventArgs e)
        {
            var runningApplicationsWindow = new RunningApplicationsWindow();

            // When the running-applications window returns OK, this editor closes with OK as well.
            // This handler itself neither validates the fields nor changes the list.
            if(runningApplicationsWindow.ShowDialog(this) == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion
    }
}
