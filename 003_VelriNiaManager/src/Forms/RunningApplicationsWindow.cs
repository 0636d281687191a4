/*
 * Shows the windows of running processes in a list and lets the user pick some to add to the
 * ignored-application list. Once the form is shown, a BackgroundWorker scans the processes into
 * _ignoredApplications, and its completion handler fills the list view and reveals the hidden
 * controls. Typing in the search box restarts a one-shot timer, and its thread-pool callback
 * marshals back to the UI thread to rebuild the list filtered by the text. Add copies the selected
 * rows' title and path into IgnoredApplicationsManager and saves its state. _ignoredApplications
 * is written only by the worker and read only on the UI thread after it finishes, since the search
 * box stays hidden until then.
 */
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public class RunningApplicationsWindow : Form
    {
        /// <summary>
        /// Created once in the constructor and run once from the Shown handler; DoWork scans
        /// processes and RunWorkerCompleted fills the list.
        /// </summary>
        private BackgroundWorker _backgroundWorker;
        /// <summary>
        /// Null until the worker runs; afterwards it holds one entry per window whose executable
        /// path could be found.
        /// </summary>
        private List<ApplicationData> _ignoredApplications;

        /// <summary>
        /// The first three columns have fixed widths, and the path column takes whatever list width
        /// is left over.
        /// </summary>
        private const int TitleColumnWidth = 150;
        private const int ApplicationColumnWidth = 150;
        private const int DescriptionColumnWidth = 150;

        /// <summary>
        /// Debounce timer for the search box. It is created dormant and restarted as a one-shot on
        /// every keystroke, so the list is rebuilt once typing pauses.
        /// </summary>
        private System.Threading.Timer _textBoxSearchApplicationTimer;

        /// <summary>
        /// One scanned window. Title and path go into an IgnoredApplication because those are the
        /// two values later stored. Product name, description and icon are only used for display
        /// and search.
        /// </summary>
        private class ApplicationData
        {
            public ApplicationData(string title, string productName, string description, string path, Image icon)
            {
                IgnoredApplication = new IgnoredApplication
                {
                    Title = title,
                    Path = path
                };

                ProductName = productName;
                Description = description;
                Icon = icon;
            }

            public IgnoredApplication IgnoredApplication { get; private set; }
            public string ProductName { get; private set; }
            public string Description { get; private set; }
            public Image Icon { get; private set; }

            /// <summary>
            /// Blank text matches everything. Otherwise it tests product name, description, title
            /// and path in that order, as case-insensitive substrings, and skips null fields. For
            /// example, "note" matches a path ending in "notepad.exe".
            /// </summary>
            public bool Contains(string text)
            {
                bool contains = false;

                if (String.IsNullOrWhiteSpace(text))
                {
                    contains = true;
                }

                else if (ProductName != null && ProductName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    contains = true;
                }

                else if (Description != null && Description.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    contains = true;
                }

                else if (IgnoredApplication.Title != null && IgnoredApplication.Title.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    contains = true;
                }

                else if (IgnoredApplication.Path != null && IgnoredApplication.Path.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    contains = true;
                }

                return contains;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewApplications;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Label labelPleaseWait;
        private System.Windows.Forms.Label labelSearchApplication;
        private System.Windows.Forms.TextBox textBoxSearchApplication;


        /// <summary>
        /// The order matters: InitializeComponent creates the controls that the later steps
        /// configure, and the timer is created with an infinite due time, so it does nothing until
        /// the first keystroke.
        /// </summary>
        public RunningApplicationsWindow()
        {
            InitializeComponent();

            InitializeMembers();
            InitializeBackgroundWorker();
            InitializeControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeMembers()
        {
            // The callback runs on a thread-pool thread. The parameterless UpdateApplicationList
            // overload handles the switch to the UI thread.
            this._textBoxSearchApplicationTimer = new System.Threading.Timer((c) => {
                this.UpdateApplicationList();
            }, null, Timeout.Infinite, Timeout.Infinite);
        }

        private void InitializeComponent()
        {
            this.listViewApplications = new System.Windows.Forms.ListView();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.labelPleaseWait = new System.Windows.Forms.Label();
            this.labelSearchApplication = new System.Windows.Forms.Label();
            this.textBoxSearchApplication = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // listViewApplications
            // 
            this.listViewApplications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewApplications.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewApplications.FullRowSelect = true;
            this.listViewApplications.GridLines = true;
            this.listViewApplications.HideSelection = false;
            this.listViewApplications.Location = new System.Drawing.Point(0, 0);
            this.listViewApplications.Name = "listViewApplications";
            this.listViewApplications.Size = new System.Drawing.Size(640, 300);
            this.listViewApplications.TabIndex = 0;
            this.listViewApplications.UseCompatibleStateImageBehavior = false;
            this.listViewApplications.View = System.Windows.Forms.View.Details;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(470, 308);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Location = new System.Drawing.Point(552, 308);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 25);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // labelPleaseWait
            // 
            this.labelPleaseWait.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPleaseWait.AutoSize = true;
            this.labelPleaseWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPleaseWait.Location = new System.Drawing.Point(248, 141);
            this.labelPleaseWait.Name = "labelPleaseWait";
            this.labelPleaseWait.Size = new System.Drawing.Size(119, 24);
            this.labelPleaseWait.TabIndex = 3;
            this.labelPleaseWait.Text = "Please wait...";
            // 
            // labelSearchApplication
            // 
            this.labelSearchApplication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSearchApplication.AutoSize = true;
            this.labelSearchApplication.Location = new System.Drawing.Point(190, 314);
            this.labelSearchApplication.Name = "labelSearchApplication";
            this.labelSearchApplication.Size = new System.Drawing.Size(41, 13);
            this.labelSearchApplication.TabIndex = 4;
            this.labelSearchApplication.Text = "Search";
            // 
            // textBoxSearchApplication
            // 
            this.textBoxSearchApplication.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxSearchApplication.Location = new System.Drawing.Point(14, 310);
            this.textBoxSearchApplication.Name = "textBoxSearchApplication";
            this.textBoxSearchApplication.Size = new System.Drawing.Size(172, 20);
            this.textBoxSearchApplication.TabIndex = 5;
            this.textBoxSearchApplication.TextChanged += new System.EventHandler(this.textBoxSearchApplication_TextChanged);
            // 
            // RunningApplicationsWindow
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(640, 341);
            this.Controls.Add(this.textBoxSearchApplication);
            this.Controls.Add(this.labelSearchApplication);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listViewApplications);
            this.Controls.Add(this.labelPleaseWait);
            this.MinimizeBox = false;
            this.Name = "RunningApplicationsWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RunningApplicationsWindow";
            this.Shown += new System.EventHandler(this.RunningApplicationsWindow_Shown);
            this.Resize += new System.EventHandler(this.RunningApplicationsWindow_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        /// <summary>
        /// The handlers are wired here. The work does not start until the form is shown.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            _backgroundWorker = new BackgroundWorker();
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Every control except the "please wait" label starts hidden and stays hidden until the
        /// scan completes.
        /// </summary>
        private void InitializeControls()
        {
            InitializeLabelPleaseWait();
            InitializeButtons();
            InitializeListViewApplications();
            ApplyCurrentLocalization();
        }

        private void InitializeLabelPleaseWait()
        {
            labelPleaseWait.Text = Strings.PleaseWait;
            // Centers the label in the client area. With the designer sizes of 119×24 in 640×341,
            // integer division gives (260, 158).
            labelPleaseWait.Location = new Point((ClientSize.Width - labelPleaseWait.Width) / 2, (ClientSize.Height - labelPleaseWait.Height) / 2);
        }

        private void InitializeButtons()
        {
            labelSearchApplication.Text = Strings.Search;
            labelSearchApplication.Visible = false;

            textBoxSearchApplication.Visible = false;

            buttonCancel.Text = Strings.Cancel;
            buttonCancel.Visible = false;

            buttonAdd.Text = Strings.Apply;
            buttonAdd.Visible = false;
        }

        /// <summary>
        /// The list holds four columns; buttonAdd_Click reads the path back from index 3. The image
        /// list starts empty and gains one icon per row added.
        /// </summary>
        private void InitializeListViewApplications()
        {
            listViewApplications.Visible = false;

            listViewApplications.Columns.Add(new ColumnHeader
            {
                Text = Strings.Title,
                TextAlign = HorizontalAlignment.Left,
                Width = TitleColumnWidth
            });

            listViewApplications.Columns.Add(new ColumnHeader
            {
                Text = Strings.Application,
                TextAlign = HorizontalAlignment.Left,
                Width = ApplicationColumnWidth
            });

            listViewApplications.Columns.Add(new ColumnHeader
            {
                Text = Strings.Description,
                TextAlign = HorizontalAlignment.Left,
                Width = DescriptionColumnWidth
            });

            listViewApplications.Columns.Add(new ColumnHeader
            {
                Text = Strings.FilePath,
                TextAlign = HorizontalAlignment.Left
            });

            listViewApplications.SmallImageList = new ImageList();
            listViewApplications.SmallImageList.TransparentColor = Color.Transparent;
        }

        /// <summary>
        /// Runs on the worker thread. It returns a localized message with the number of windows
        /// whose path could not be determined, or null when every counted window was added.
        /// </summary>
        private string InitializeRunningApplications(BackgroundWorker backgroundWorker, DoWorkEventArgs e)
        {
            _ignoredApplications = new List<ApplicationData>();

            int applicationsCount = 0;

            foreach (var p in Process.GetProcesses())
            {
                string ignoredApplicationProcessName = p.ProcessName;

                // A process is counted only when it has a non-blank main window title and its name
                // is not one of these five (a blank name also passes).
                if (
                    (string.IsNullOrWhiteSpace(ignoredApplicationProcessName) ||
                    (!ignoredApplicationProcessName.Equals("MicrosoftEdge", StringComparison.OrdinalIgnoreCase) &&
                    !ignoredApplicationProcessName.Equals("MicrosoftEdgeCP", StringComparison.OrdinalIgnoreCase) &&
                    !ignoredApplicationProcessName.Equals("RuntimeBroker", StringComparison.OrdinalIgnoreCase) &&
                    !ignoredApplicationProcessName.Equals("browser_broker", StringComparison.OrdinalIgnoreCase) &&
                    !ignoredApplicationProcessName.Equals("ApplicationFrameHost", StringComparison.OrdinalIgnoreCase))) &&

                    !string.IsNullOrWhiteSpace(p.MainWindowTitle)
                   )
                {
                    string ignoredApplicationTitle = p.MainWindowTitle.Trim();
                    string ignoredApplicationProductName = string.Empty;
                    string ignoredApplicationDescription = string.Empty;
                    string ignoredApplicationPath = string.Empty;

                    // Counted before the lookup so that windows skipped below, whether because no
                    // path was found or because an exception was thrown, show up in the difference
                    // at the end.
                    applicationsCount++;

                    try
                    {
                        // The path comes first from StartInfo.FileName; if that is blank, from the
                        // main module, which also supplies version info.
                        if (p.StartInfo != null)
                        {
                            ignoredApplicationPath = p.StartInfo.FileName;

                            if (string.IsNullOrWhiteSpace(ignoredApplicationPath) && p.MainModule != null)
                            {
                                ignoredApplicationPath = p.MainModule.FileName;

                                var ignoredApplicationInfo = p.MainModule.FileVersionInfo;

                                if (ignoredApplicationInfo != null)
                                {
                                    ignoredApplicationProductName = ignoredApplicationInfo.ProductName;
                                    ignoredApplicationDescription = ignoredApplicationInfo.FileDescription;
                                }
                            }

                            // Windows with no path are not added, but they stay counted.
                            if(!string.IsNullOrWhiteSpace(ignoredApplicationPath))
                            {
                                // Gaps in product name or description are filled from the file's
                                // version info. If the description is still blank, it falls back
                                // to the process name.
                                if(string.IsNullOrWhiteSpace(ignoredApplicationProductName) || string.IsNullOrWhiteSpace(ignoredApplicationDescription))
                                {
                                    var ignoredApplicationInfo = FileVersionInfo.GetVersionInfo(ignoredApplicationPath);

                                    if(string.IsNullOrWhiteSpace(ignoredApplicationProductName))
                                    {
                                        ignoredApplicationProductName = ignoredApplicationInfo.ProductName;
                                    }

                                    if (string.IsNullOrWhiteSpace(ignoredApplicationDescription))
                                    {
                                        ignoredApplicationDescription = ignoredApplicationInfo.FileDescription;
                                    }

                                    if(string.IsNullOrWhiteSpace(ignoredApplicationDescription))
                                    {
                                        ignoredApplicationDescription = "Process name: " + p.ProcessName;
                                    }
                                }

                                Image ignoredApplicationIcon = GetAssociatedIcon(ignoredApplicationPath);

                                _ignoredApplications.Add(new ApplicationData(ignoredApplicationTitle, ignoredApplicationProductName, ignoredApplicationDescription, ignoredApplicationPath, ignoredApplicationIcon));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Common.Log.Log.Error("RunningApplicationsWindow.InitializeRunningApplications(BackgroundWorker, DoWorkEventArgs) ==> Error: " + ex.Message + ", ignoredApplicationTitle: " + ignoredApplicationTitle + ", ignoredApplicationProductName: " + ignoredApplicationProductName + ", ignoredApplicationPath: " + ignoredApplicationPath, null);
                    }
                }
            }

            // For example, 12 counted windows with 10 added formats the number 2 into
            // Strings.UndefinedApplications.
            if (applicationsCount != _ignoredApplications.Count)
            {
                return String.Format(Strings.UndefinedApplications, applicationsCount - _ignoredApplications.Count);
            }

            return null;
        }
  
        /// <summary>
        /// Called on Shown and on every Resize. The path column gets the list width minus 450. At
        /// 640 that is 190, and it drops to 10 when the list is 450 or narrower. The Count check
        /// skips the work when the list has no columns yet.
        /// </summary>
        private void InitializeListViewApplicationsColumns()
        {
            if (listViewApplications.Columns.Count > 0)
            {
                listViewApplications.Columns[0].Width = TitleColumnWidth;
                listViewApplications.Columns[1].Width = ApplicationColumnWidth;
                listViewApplications.Columns[2].Width = DescriptionColumnWidth;

                int minWidth = 10;
                int otherColumnsWidth = TitleColumnWidth + ApplicationColumnWidth + DescriptionColumnWidth;
                var pathColumnWidth = listViewApplications.Width - otherColumnsWidth;
                listViewApplications.Columns[3].Width = pathColumnWidth > 0 ? pathColumnWidth : minWidth;
            }
        }

        /// <summary>
        /// Returns a 16×16 image of the file's associated icon, produced by
        /// FileManager.ResizeImage. If extraction fails or yields nothing, it returns a clone of
        /// the app_window_icon resource, so each entry gets its own image object.
        /// </summary>
        private Image GetAssociatedIcon(string fileName)
        {
            Image associatedIcon = null;

            try
            {
                var icon = System.Drawing.Icon.ExtractAssociatedIcon(fileName);

                if (icon != null)
                {
                    associatedIcon = FileManager.ResizeImage(icon.ToBitmap(), 16, 16);
                }
            }

            catch (Exception ex)
            {
                Common.Log.Log.Error("RunningApplicationsWindow.GetAssociatedIcon(string) ==> Error: " + ex.Message, ex);
            }

            if (associatedIcon == null)
            {
                associatedIcon = (Image)Resources.app_window_icon.Clone();
            }

            return associatedIcon;
        }

        private void ApplyCurrentLocalization()
        {
            Text = Strings.AddApplication;
        }

        /// <summary>
        /// Entered from the timer thread. Invoke re-enters this method on the UI thread, which then
        /// reads the search text and rebuilds the list.
        /// </summary>
        private void UpdateApplicationList()
        {
            if (InvokeRequired)
            {
                Invoke(new Action(UpdateApplicationList));
                return;
            }

            UpdateApplicationList(textBoxSearchApplication.Text);
        }

        /// <summary>
        /// Clears the rows and re-adds the matching entries sorted by title. Each row appends its
        /// icon to the image list and points ImageIndex at that last image.
        /// </summary>
        private void UpdateApplicationList(string keyword)
        {
            listViewApplications.Items.Clear();

            foreach (var ia in _ignoredApplications.OrderBy(i => i.IgnoredApplication.Title))
            {
                if (string.IsNullOrWhiteSpace(keyword) || ia.Contains(keyword))
                {
                    listViewApplications.SmallImageList.Images.Add(ia.Icon);

                    var item = new ListViewItem()
                    {
                        Text = " " + ia.IgnoredApplication.Title,
                        ImageIndex = listViewApplications.SmallImageList.Images.Count - 1
                    };

                    item.SubItems.Add(ia.ProductName);
                    item.SubItems.Add(ia.Description);
                    item.SubItems.Add(ia.IgnoredApplication.Path);

                    listViewApplications.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// The scan starts only after the form is visible, so the "please wait" label shows during
        /// it. The wait cursor is reset in RunWorkerCompleted.
        /// </summary>
        private void RunningApplicationsWindow_Shown(object sender, EventArgs e)
        {
            InitializeListViewApplicationsColumns();

            Cursor = Cursors.WaitCursor;
            _backgroundWorker.RunWorkerAsync();
        }

        private void RunningApplicationsWindow_Resize(object sender, EventArgs e)
        {
            InitializeListViewApplicationsColumns();
        }

        /// <summary>
        /// The dialog closes with OK whether or not anything was selected.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Each selected row becomes a new IgnoredApplication, with the title from the row text
            // and the path from the fourth column.
            var selectedItems = listViewApplications.SelectedItems.Cast<ListViewItem>().Select(i => 
                new IgnoredApplication() {
                    Title = i.Text,
                    Path = i.SubItems[3].Text
                }).ToList();

            if (selectedItems.Count > 0)
            {
                // The flag is raised while the items are added and cleared before the single
                // SaveState call.
                IgnoredApplicationsManager.Instance.DisableCollectionChangedHandler = true;

                foreach (var item in selectedItems)
                {
                    IgnoredApplicationsManager.Instance.IgnoredApps.Add(item);
                }

                IgnoredApplicationsManager.Instance.DisableCollectionChangedHandler = false;

                IgnoredApplicationsManager.Instance.SaveState();
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The worker thread gets the configured culture so that the Strings text formatted during
        /// the scan uses the user's language. The returned message or null becomes e.Result.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ThreadManager.SetCultureInfoForCurrentThread(Settings.Instance.LanguageCode);

            var backgroundWorker = sender as BackgroundWorker;
            var error = InitializeRunningApplications(backgroundWorker, e);
            e.Result = error;
        }

        /// <summary>
        /// Runs on the UI thread. It lists every scanned entry sorted by title, as an empty search
        /// would, then swaps the wait label for the list, buttons and search box.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (var ia in _ignoredApplications.OrderBy(i => i.IgnoredApplication.Title))
            {
                listViewApplications.SmallImageList.Images.Add(ia.Icon);

                var item = new ListViewItem()
                {
                    Text = " " + ia.IgnoredApplication.Title,
                    ImageIndex = listViewApplications.SmallImageList.Images.Count - 1
                };

                item.SubItems.Add(ia.ProductName);
                item.SubItems.Add(ia.Description);
                item.SubItems.Add(ia.IgnoredApplication.Path);

                listViewApplications.Items.Add(item);
            }

            labelPleaseWait.Visible = false;
            listViewApplications.Visible = true;

            buttonCancel.Visible = true;
            buttonAdd.Visible = true;

            labelSearchApplication.Visible = true;
            textBoxSearchApplication.Visible = true;

            // When the scan reported undefined windows, the message is appended in brackets to the
            // form title.
            var error = e.Result as string;

            Text = 
            error != null ? 
                    Strings.AddApplication + " [" + error + "]" : 
                    Strings.AddApplication;
            
            Cursor = Cursors.Default;
        }

        private void textBoxSearchApplication_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke pushes the callback 800 ms later. The period of -1 keeps it from
            // repeating, so a burst of typing causes a single rebuild.
            _textBoxSearchApplicationTimer.Change(800, -1);
        }
    }
}
