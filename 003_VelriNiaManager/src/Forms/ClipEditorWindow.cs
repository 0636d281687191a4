/*
 * Hosts clip editors as tabs in one window, where each TabPageEx tab carries a ClipModel. Tabs can
 * be added from a model, moved between editor windows by drag and drop, renamed in place through a
 * floating text box, and closed with a check for unsaved changes. SetWindowTitle keeps the title
 * bar in step with the selected tab, and it runs after selection changes, clicks, adds, moves and
 * renames. The ManagerWindow passed to the constructor is used to place the window on its screen,
 * to open a new window for a tab dragged out, and to save new titles of stored clips. Tab item
 * sizes are recalculated after resizes, maximize, restore, adds and removals.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Components.TabControlEx;
using VelriNia.Manager.Core;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Forms
{
    public partial class ClipEditorWindow : Form
    {
        #region Private fields

        /// <summary>
        /// Floating box laid over a tab header while it is renamed. Its Tag holds the TabPageEx
        /// being renamed and is cleared when the box hides, and its Visible flag backs
        /// IsTabPageBeingRenamed.
        /// </summary>
        private TextBox _textBoxRenameTabPage;

        /// <summary>
        /// Kept so that CloseConfirmationWindow can close an earlier dialog before FormClosing
        /// builds a new one.
        /// </summary>
        private ConfirmationWindow _confirmationWindow;

        /// <summary>
        /// Set by the constructor. It is handed to the tab control on Load and used for screen
        /// placement, for new windows and for saving titles.
        /// </summary>
        private ManagerWindow _managerWindow;

        #endregion Private fields

        #region Constructors and destructors


        /// <summary>
        /// Order matters: InitializeComponent creates tabControlEx before InitializeControls()
        /// hooks its events, and the manager window is stored before Load can use it.
        /// </summary>
        public ClipEditorWindow(ManagerWindow managerWindow)
        {
            InitializeComponent();
            InitializeMembers();
            InitializeControls(managerWindow);
            InitializeControls();
        }

        #endregion Constructors and destructors

        #region Events

        /// <summary>
        /// Raised by UpdateClipModel, and only for a model whose Modified flag is set.
        /// </summary>
        public event SaveClipModelEventHandler SaveClipModel;

        #endregion Events

        #region Public properties

        public bool IsTabPageBeingRenamed => _textBoxRenameTabPage.Visible;

        public List<ClipModel> ClipModels
        {
            // Collects the ClipModel of each TabPageEx in tab order and skips any other kind of
            // tab page. A new list is built on every read.
            get { return tabControlEx.TabPages.Cast<TabPage>().Where(t => t is TabPageEx).Select(t => ((TabPageEx)t).ClipModel).ToList(); }
        }

        /// <summary>
        /// When true, FormClosing skips the many-tabs confirmation and closes all tabs at once.
        /// InitializeMembers sets it to false.
        /// </summary>
        public bool IgnoreConfirmation { get; set; }

        #endregion Public properties

        #region Private methods

        /// <summary>
        /// This method is go out of the InitializeComponent() method because the Windows Forms Designer could not read the code correctly.
        /// </summary>
        private void InitializeMembers()
        {
            IgnoreConfirmation = false;
        }

        /// <summary>
        /// This method is go out of the InitializeComponent() method because the Windows Forms Designer could not read the code correctly.
        /// </summary>
        private void InitializeControls(ManagerWindow managerWindow)
        {
            _managerWindow = managerWindow;
        }

        /// <summary>
        /// This method is go out of the InitializeComponent() method because the Windows Forms Designer could not read the code correctly.
        /// </summary>
        private void InitializeControls()
        {
            // Localized caption, which SetWindowTitle replaces once a tab is selected or added.
            Text = Strings.ClipEditor;

            //==============================================================================

            Load += ClipEditorWindow_Load;

            // The close may be cancelled in this handler so that a confirmation can be shown
            // first.
            FormClosing += ClipEditorWindow_FormClosing;

            //==============================================================================

            AllowDrop = true;

            // DragEnter accepts only TabPageEx data, so DragDrop deals only with tab moves.
            DragEnter += ClipEditorWindow_DragEnter;

            DragDrop += ClipEditorWindow_DragDrop;

            // Clicks on the form are tested against the tab control's add-new-tab icon rectangle.
            MouseClick += ClipEditorWindow_MouseClick;

            // Moves the cursor to a hand over the same icon rectangle.
            MouseMove += ClipEditorWindow_MouseMove;

            //==============================================================================

            _textBoxRenameTabPage = new TextBox
            {
                TabStop = false,
                Visible = false,
            };
            // Return and Escape both end the rename, but only Return leads to a commit through
            // LostFocus.
            _textBoxRenameTabPage.KeyDown += TextBoxRenameTabPage_KeyDown;
            // Losing focus is the moment a rename is committed; see
            // TextBoxRenameTabPage_LostFocus.
            _textBoxRenameTabPage.LostFocus += TextBoxRenameTabPage_LostFocus;
            // The box is added to the form itself, so it can be brought in front of the tab
            // control.
            Controls.Add(_textBoxRenameTabPage);

            //==============================================================================

            tabControlEx.TabClosing += TabControlEx_TabClosing;
            tabControlEx.Click += TabControlEx_Click;
            tabControlEx.SelectedIndexChanged += TabControlEx_SelectedIndexChanged;
            // The tab control raises this with a tab and bounds to start a rename, or with a null
            // tab or empty bounds to end one.
            tabControlEx.TextBoxRenameTabPage += TextBoxRenameTabPage;
        }

        /// <summary>
        /// A TabPageEx with a model shows the product name and "Editor", followed by " - " and the
        /// clip title unless both the title and DummyTitle equal Untitled. A TabPageEx without a
        /// model is closed instead. Any other tab, or no selection, shows the ClipEditor caption
        /// with its hint message.
        /// </summary>
        private void SetWindowTitle()
        {
            if (tabControlEx.SelectedTab != null)
            {
                if (tabControlEx.SelectedTab is TabPageEx)
                {
                    var editor = (TabPageEx)tabControlEx.SelectedTab;
                    if (editor.ClipModel != null)
                    {
                        // The length argument here is 1000, against 100 for the text in the rename
                        // box.
                        string title = editor.ClipModel.GetTitle(false).GetUserFriendlyText(1000);
                        if (title == Strings.Untitled && editor.ClipModel.DummyTitle == Strings.Untitled)
                        {
                            Text = Settings.ApplicationProductName + " " + Strings.Editor;
                        }
                        else
                        {
                            Text = Settings.ApplicationProductName + " " + Strings.Editor + " - " + title;
                        }
                    }
                    else
                    {
                        // A tab whose model is null is closed rather than titled.
                        tabControlEx.CloseTabPageEx(editor);
                    }
                }
                else
                {
                    Text = string.Format("{0} ({1})", Strings.ClipEditor, Strings.ClipEditorTitleMessage);
                }
            }
            else
            {
                Text = string.Format("{0} ({1})", Strings.ClipEditor, Strings.ClipEditorTitleMessage);
            }
        }

        /// <summary>
        /// Centers on the screen that holds the manager window, not on the primary screen. A side
        /// larger than the screen shrinks by one 200-pixel step. Integer division sets the
        /// position: on a screen at X=1920 with width 1280, a window 844 wide gets x = 1920 + (1280
        /// - 844) / 2 = 2138.
        /// </summary>
        private void ClipEditorCenterToScreen()
        {
            var screenBounds = Screen.FromHandle(_managerWindow.Handle).Bounds;
            // Empty bounds fall back to the framework's CenterScreen placement.
            if (screenBounds == Rectangle.Empty)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                // Manual placement lets the Location computed below take effect.
                StartPosition = FormStartPosition.Manual;

                if (screenBounds.Width < Width)
                {
                    Width -= 200;
                }

                if (screenBounds.Height < Height)
                {
                    Height -= 200;
                }

                int x = screenBounds.X + (screenBounds.Width - Width) / 2;
                int y = screenBounds.Y + (screenBounds.Height - Height) / 2;
                Location = new Point(x, y);
            }

            // Brings the window to the front once it is placed.
            Activate();
        }

        /// <summary>
        /// Opens a new window through the manager for a tab dragged out of this one.
        /// </summary>
        private void CreateClipEditorWindow(TabPageEx editor)
        {
            _managerWindow.CreateClipEditorWindow(editor);
        }

        /// <summary>
        /// A non-null tab with non-empty bounds shows the box over that tab. Anything else hides
        /// it.
        /// </summary>
        private void TextBoxRenameTabPage(TabPageEx tabPage, Rectangle bounds)
        {
            if (tabPage != null && !bounds.IsEmpty)
            {
                ShowTextBoxRenameTabPage(tabPage, bounds);
                return;
            }

            HideTextBoxRenameTabPage();
        }

        /// <summary>
        /// Declared async void because an untitled dummy clip proposes a name built from its data
        /// by FileManager.PrepareFileName(data, 50). The box is placed and shown only after that
        /// await, while other tabs show their current title at once.
        /// </summary>
        private async void ShowTextBoxRenameTabPage(TabPageEx tabPage, Rectangle bounds)
        {
            // Tag is set before the await, so the tab being renamed is known from this point on.
            _textBoxRenameTabPage.Tag = tabPage;

            if (tabPage.ClipModel.IsDummy && tabPage.ClipModel.DummyTitle == Strings.Untitled)
            {
                var data = await tabPage.GetData();
                _textBoxRenameTabPage.Text = FileManager.PrepareFileName(data, 50);
            }
            else
            {
                _textBoxRenameTabPage.Text = tabPage.ClipModel.GetTitle(false).GetUserFriendlyText(100);
            }

            _textBoxRenameTabPage.Bounds = bounds;
            _textBoxRenameTabPage.Visible = true;
            _textBoxRenameTabPage.BringToFront();
            // Select gives the box focus, so leaving it later raises LostFocus.
            _textBoxRenameTabPage.Select();
        }

        /// <summary>
        /// Tag is cleared before the box hides. If hiding raises LostFocus, the handler then finds
        /// no Tag and commits nothing.
        /// </summary>
        private void HideTextBoxRenameTabPage()
        {
            if (_textBoxRenameTabPage.Tag != null)
            {
                _textBoxRenameTabPage.Tag = null;
            }

            if (_textBoxRenameTabPage.Visible)
            {
                _textBoxRenameTabPage.Visible = false;
            }
        }

        /// <summary>
        /// Returns null on success, or when a save method returns false, and a reason string
        /// otherwise. Checks run in order: box missing, blank text, no tab in Tag, tab without a
        /// model. Exception messages get the exceptionMarker prefix so the caller can tell them
        /// from the plain reasons.
        /// </summary>
        private string CompleteRenameTabPage(string exceptionMarker)
        {
            string err = null;
            if (_textBoxRenameTabPage == null)
            {
                err = "The '_textBoxRenameTabPage' is null.";
            }
            else if (string.IsNullOrWhiteSpace(_textBoxRenameTabPage.Text))
            {
                err = "The '_textBoxRenameTabPage.Text' value is null or empty.";
            }
            else
            {
                // The trimmed text is written back, so the saved title has no spaces at either
                // end.
                _textBoxRenameTabPage.Text = _textBoxRenameTabPage.Text.Trim();
                var editor = _textBoxRenameTabPage.Tag as TabPageEx;
                if (editor == null)
                {
                    err = "The 'tabPage' is null.";
                }
                else if (editor.ClipModel == null)
                {
                    err = "The 'tabPage.ClipModel' is null.";
                }
                else
                {
                    try
                    {
                        bool updateContent = false;
                        // A dummy model only takes the new DummyTitle in memory. Alien and stored
                        // clips go through the manager window's save methods, and a false return
                        // leaves the tab text and window title unchanged.
                        if (editor.ClipModel.IsDummy)
                        {
                            editor.ClipModel.DummyTitle = _textBoxRenameTabPage.Text;
                            updateContent = true;
                        }
                        else if (editor.ClipModel.IsAlien)
                        {
                            if (_managerWindow.SaveNewAlienClipTitle(_textBoxRenameTabPage.Text, editor.ClipModel, this))
                            {
                                updateContent = true;
                            }
                        }
                        else
                        {
                            if (_managerWindow.SaveNewClipTitle(_textBoxRenameTabPage.Text, editor.ClipModel, this))
                            {
                                updateContent = true;
                            }
                        }

                        // Tab text and window title are refreshed only when the new name took
                        // effect.
                        if (updateContent)
                        {
                            editor.InitializeText(false);
                            SetWindowTitle();
                        }
                    }
                    catch (Exception ex)
                    {
                        err = exceptionMarker + ex.Message;
                    }
                }
            }

            return err;
        }

        /// <summary>
        /// Declared async void, so callers carry on once the first await yields. Saving is first
        /// switched off on every TabPageEx. Tabs are then handled from index 0 until none remain: a
        /// changed tab has its model data updated, then it is disposed and removed.
        /// </summary>
        private async void CloseClipEditorWindow()
        {
            foreach (var obj in tabControlEx.TabPages)
            {
                var editor = obj as TabPageEx;
                if (editor != null)
                {
                    if (!editor.DisableSaveContent)
                    {
                        editor.DisableSaveContent = true;
                    }
                }
            }

            // Index 0 is taken each pass because every pass removes that tab.
            while (tabControlEx.TabPages.Count > 0)
            {
                var tab = tabControlEx.TabPages[0];
                try
                {
                    var tabPageEx = tab as TabPageEx;
                    if (tabPageEx != null)
                    {
                        if (await tabPageEx.CheckForChangesOnExit())
                        {
                            await tabPageEx.UpdateClipModelData();
                        }
                        tabPageEx.DisposeEx();
                    }
                    else
                    {
                        tab.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged, and the removal below still runs so the loop keeps
                    // shrinking the collection.
                    Log.Error("ClipEditorWindow.CloseClipEditorWindow() ==> Error: " + ex.Message, ex);
                }

                if (tab is TabPageEx)
                {
                    // Item sizes are not recalculated, since every tab is being removed.
                    RemoveEditor(tabControlEx, tab as TabPageEx, true);
                    continue;
                }

                tabControlEx.TabPages.Remove(tab);
            }
        }

        /// <summary>
        /// Closes a confirmation dialog made earlier, if there is one.
        /// </summary>
        private void CloseConfirmationWindow()
        {
            if (_confirmationWindow != null)
            {
                _confirmationWindow.Close();
            }
        }

        /// <summary>
        /// A null control or tab does nothing. Set ignoreCalculateItemSize to skip resizing the
        /// remaining tabs.
        /// </summary>
        private void RemoveEditor(TabControlEx tabControl, TabPageEx tab, bool ignoreCalculateItemSize = false)
        {
            if (tabControl != null && tab != null)
            {
                tabControl.TabPages.Remove(tab);

                if (!ignoreCalculateItemSize)
                {
                    tabControl.CalculateItemSize();
                }
            }
        }

        /// <summary>
        /// Sizes are recalculated before the tab is inserted, while RemoveEditor recalculates after
        /// a removal.
        /// </summary>
        private void AddEditor(TabControlEx tabControl, TabPageEx tab)
        {
            if (tabControl != null && tab != null)
            {
                tabControl.CalculateItemSize(1);
                tabControl.AddTabPage(tab);
            }
        }

        /// <summary>
        /// After default handling, a maximize or restore system command triggers a tab item size
        /// recalculation.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MAXIMIZE = 0xF030;
            const int SC_RESTORE = 0xF120;
            if (m.Msg == WM_SYSCOMMAND)
            {
                int command = m.WParam.ToInt32();
                if (command == SC_RESTORE || command == SC_MAXIMIZE)
                {
                    // The recalculation starts on a new thread and is routed back through
                    // FormHelper.ExecuteOnMainThread.
                    new Thread(() => FormHelper.ExecuteOnMainThread(this, () => tabControlEx.CalculateItemSize())).Start();
                }
            }
        }

        #endregion Private methods

        #region Public methods

        /// <summary>
        /// Wraps the model in a new tab whose background matches the window.
        /// </summary>
        public void AddEditor(ClipModel clipModel)
        {
            var editor = new TabPageEx(clipModel)
            {
                BackColor = BackColor
            };
            AddEditor(editor);
        }

        /// <summary>
        /// Besides adding the tab, updates the window title and repaints the tab control.
        /// </summary>
        public void AddEditor(TabPageEx editor)
        {
            AddEditor(tabControlEx, editor);
            SetWindowTitle();
            tabControlEx.Refresh();
        }

        /// <summary>
        /// Looks for a tab by file path. A match is selected and gives true; a null model or no
        /// match gives false.
        /// </summary>
        public bool FindEditor(ClipModel clipModel)
        {
            if (clipModel == null)
                return false;

            var result = tabControlEx.TabPages.Cast<TabPageEx>().FirstOrDefault(i => i.ClipModelFilePath == clipModel.FilePath);
            if (result == null)
                return false;

            tabControlEx.SelectedTab = result;
            return true;
        }

        /// <summary>
        /// A null model or an unmodified one raises nothing.
        /// </summary>
        public void UpdateClipModel(TabPageEx tabPageEx, ClipModel clipModel)
        {
            if (clipModel != null)
            {
                if (clipModel.Modified)
                {
                    SaveClipModel(tabPageEx, clipModel);
                }
            }
        }

        /// <summary>
        /// Reinitializes the tab whose file path matches the model's. With no match, nothing
        /// happens.
        /// </summary>
        public void UpdateEditor(ClipModel clipModel)
        {
            if (clipModel != null)
            {
                var tabPageEx = tabControlEx.TabPages.Cast<TabPageEx>().FirstOrDefault(i => i.ClipModelFilePath == clipModel.FilePath);
                if (tabPageEx != null)
                {
                    tabPageEx.ReInitizlizeEditor(clipModel);
                }
            }
        }

        #endregion Public methods

        #region Event handling

        /// <summary>
        /// The designer leaves the tab control's ManagerWindow null, so it is assigned here before
        /// centering.
        /// </summary>
        private void ClipEditorWindow_Load(object sender, EventArgs e)
        {
            tabControlEx.ManagerWindow = _managerWindow;
            ClipEditorCenterToScreen();
        }

        /// <summary>
        /// IgnoreConfirmation closes all tabs directly. More than one tab cancels this close and
        /// asks first, so three tabs format ClosingManyTabsMessage with 3. One tab or none closes
        /// directly.
        /// </summary>
        private void ClipEditorWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Check the form state.
            if (IgnoreConfirmation)
            {
                CloseClipEditorWindow();
            }
            else if (tabControlEx.TabPages.Count > 1)
            {
                e.Cancel = true;
                CloseConfirmationWindow();
                string message = string.Format(Strings.ClosingManyTabsMessage, tabControlEx.TabPages.Count);
                _confirmationWindow = new ConfirmationWindow(Strings.Confirmation, message, null);
                _confirmationWindow.ButtonYes.Click += ButtonYes_Click;
                _confirmationWindow.ButtonNo.Click += ButtonNo_Click;
                // Modal, so this handler returns only after the Yes or No handler closes the
                // dialog.
                _confirmationWindow.ShowDialog(this);
            }
            else
            {
                CloseClipEditorWindow();
            }
        }

        /// <summary>
        /// Tears down the tabs and calls Close again. IgnoreConfirmation is not set here, so that
        /// second FormClosing goes through the tab count check again.
        /// </summary>
        private void ButtonYes_Click(object sender, EventArgs e)
        {
            Enabled = true;
            CloseConfirmationWindow();
            CloseClipEditorWindow();
            Close();
        }

        private void ButtonNo_Click(object sender, EventArgs e)
        {
            Enabled = true;
            CloseConfirmationWindow();
        }

        /// <summary>
        /// A tab dropped on its own window is moved into a new window through the manager, and this
        /// window closes once it is empty. A tab from another window leaves that window's tab
        /// control, whose window closes when emptied, and is then added here and selected.
        /// </summary>
        private void ClipEditorWindow_DragDrop(object sender, DragEventArgs e)
        {
            // Check if data has been dragged.
            if (e.Data.GetDataPresent(typeof(TabPageEx)))
            {
                var editor = (TabPageEx)e.Data.GetData(typeof(TabPageEx));
                if (tabControlEx.TabPages.Contains(editor)) // Within the same window.
                {
                    RemoveEditor(tabControlEx, editor);
                    CreateClipEditorWindow(editor);

                    if (tabControlEx.TabPages.Count == 0)
                    {
                        Close();
                    }
                }
                else // To another window.
                {
                    // This relies on the dragged tab sitting in a TabControlEx that is placed
                    // directly on a ClipEditorWindow.
                    var tabControl = (TabControlEx)editor.Parent;
                    RemoveEditor(tabControl, editor);
                    if (tabControl.TabPages.Count == 0)
                    {
                        ((ClipEditorWindow)tabControl.Parent).Close();
                    }

                    AddEditor(tabControlEx, editor);
                    tabControlEx.SelectedTab = editor;
                    SetWindowTitle();
                }
            }
        }

        private void ClipEditorWindow_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TabPageEx)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// The title follows the tab only when the selected tab is a TabPageEx.
        /// </summary>
        private void TabControlEx_Click(object sender, EventArgs e)
        {
            if (((TabControlEx)sender).SelectedTab is TabPageEx)
            {
                SetWindowTitle();
            }
        }

        private void TabControlEx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((TabControlEx)sender).SelectedTab is TabPageEx)
            {
                SetWindowTitle();
            }
        }

        /// <summary>
        /// Only the Deselected action asks whether to discard changes. Any answer other than Yes
        /// cancels the close and keeps the content through SaveContentChanges.
        /// </summary>
        private async void TabControlEx_TabClosing(object sender, TabControlCancelEventArgs e)
        {
            TabPageEx editor = (TabPageEx)e.TabPage;
            if (e.Action == TabControlAction.Deselected)
            {
                bool modifed = await editor.CheckForChangesOnExit();
                if (modifed)
                {
                    // Discard changes?
                    DialogResult dialog = InformationManager.ShowMessageBox(Strings.DiscardChanges, this, MessageBoxIcon.Question, Strings.Confirmation, MessageBoxButtons.YesNo);
                    if (dialog != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        editor.SaveContentChanges();
                        return;
                    }
                }
            }

            // Reached when nothing cancelled the close. The tab is removed and disposed, and the
            // window closes once the last tab is gone.
            if (!e.Cancel)
            {
                RemoveEditor(tabControlEx, editor);
                editor.DisposeEx();
                if (tabControlEx.TabPages.Count == 0)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Return moves focus to the renamed tab, which raises LostFocus and commits. Escape hides
        /// the box and clears Tag first, so nothing is committed.
        /// </summary>
        private void TextBoxRenameTabPage_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    ((_textBoxRenameTabPage.Tag) as TabPageEx).Focus();
                    break;
                case Keys.Escape:
                    HideTextBoxRenameTabPage();
                    break;
            }
        }

        /// <summary>
        /// The rename is committed unless the mouse is over a tab closer, so clicking close does
        /// not rename the tab. The box is hidden either way.
        /// </summary>
        private void TextBoxRenameTabPage_LostFocus(object sender, EventArgs e)
        {
            string exceptionMessage = null;
            if (_textBoxRenameTabPage.Tag != null)
            {
                if (!tabControlEx.IsMouseOverCloser())
                {
                    exceptionMessage = CompleteRenameTabPage("[Exception]");
                }
            }

            HideTextBoxRenameTabPage();

            // Every reason is logged, but only those with the marker are shown, with the marker
            // cut off. An exception message "Access denied" comes back as "[Exception]Access
            // denied" and is shown as "Access denied".
            if (!string.IsNullOrWhiteSpace(exceptionMessage))
            {
                Log.Error("ClipEditorWindow.TextBoxRenameTabPage_LostFocus(object, EventArgs) ==> 'Error': " + exceptionMessage);
                if (exceptionMessage.StartsWith("[Exception]", StringComparison.Ordinal))
                {
                    const string exceptionMarker = "[Exception]";
                    MessageBox.Show(exceptionMessage.Substring(exceptionMarker.Length));
                }
            }
        }

        /// <summary>
        /// A click on the add-new-tab icon creates an untitled dummy text clip with empty data and
        /// opens it in a new tab.
        /// </summary>
        private void ClipEditorWindow_MouseClick(object sender, MouseEventArgs e)
        {
            if (tabControlEx.AddNewTabIconRectangle.Contains(e.Location))
            {
                // Create new, dummy, tab for text.
                var clipModel = new ClipModel(EntryType.Text)
                {
                    DummyTitle = Strings.Untitled,
                    Data = string.Empty,
                    EntryObject = string.Empty
                };
                AddEditor(clipModel);
            }
        }

        private void ClipEditorWindow_MouseMove(object sender, MouseEventArgs e)
        {
            if (tabControlEx.AddNewTabIconRectangle.Contains(e.Location))
            {
                Cursor.Current = Cursors.Hand;
            }
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Recalculates tab item sizes after a drag resize. Maximize and restore are handled in
        /// WndProc.
        /// </summary>
        private void ClipEditorWindow_ResizeEnd(object sender, EventArgs e)
        {
            tabControlEx.CalculateItemSize();
        }

        #endregion Event handling
    }
}
