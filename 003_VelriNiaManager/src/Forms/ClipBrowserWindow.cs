/*
 * Shows one clip at a time from a list view whose item tags hold ClipModel objects, and lets the
 * user step through that list, act on the shown clip and read its file and content properties.
 * InitializeControls picks the viewer: the Scintilla panel for supported file paths, otherwise a
 * rich text box, web browser or picture box chosen by EntryType. It then fills the dashboard text
 * box with the clip's properties. Arrow buttons or arrow keys move _clipModelIndex around the list
 * with wrap-around, and ReinitializeControls clears every viewer before rebuilding them. Image
 * zoom is kept as a whole percent in the picture box's Tag, and the track bar holds that percent
 * divided by ten.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Types;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using VelriNia.Localization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Managers;
using Log = VelriNia.Common.Log.Log;
using Settings = VelriNia.Manager.Core.Settings;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The window does no editing, deleting or opening itself; it raises EditClip, DeleteClip or
    /// OpenClipWith with the current clip and leaves the work to subscribers.
    /// </summary>
    public class ClipBrowserWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Source list supplied by the caller; each item's Tag is expected to hold the ClipModel to
        /// display.
        /// </summary>
        private ListViewEx _listView;
        /// <summary>
        /// Index into _listView.Items of the clip being shown; it can point past the end after a
        /// removal, which CurrentClipModel tolerates by falling back to another item.
        /// </summary>
        private int _clipModelIndex = -1;
        /// <summary>
        /// The neutral zoom of 100 percent; ClearAllData also uses it as the 100 x 100 placeholder
        /// size of the picture box.
        /// </summary>
        private const int _defaultPercentages = 100;

        /// <summary>
        /// Owns the zoom tooltip and is disposed together with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RichTextBoxEx richTextBoxClipViewer;
        private WebBrowser webBrowserClipViewer;
        private PictureBox pictureBoxClipViewer;
        private Panel panelControlsContainer;
        private SplitContainer splitContainer;
        private LinkLabel linkLabelDashboard;
        private TextBox textBoxDashboardInformation;
        private PictureBox pictureBoxColorPicker;
        private TableLayoutPanel tableLayoutPanelToolbar;
        private PictureBoxEx pictureBoxArrowLeft;
        private Label lblZoomPercentages;
        private ToolTip toolTipZoomPercentageText;
        private TrackBar trackBarZooming;
        private Panel panelScintillaViewer;
        private PictureBoxEx pictureBoxArrowRight;
        private PictureBoxEx pictureBoxEdit;
        private PictureBoxEx pictureBoxRemove;
        private PictureBoxEx pictureBoxOpenWith;
        private PictureBoxEx pictureBoxCopyClip;
        private PictureBoxEx pictureBoxSaveAsClip;

        /// <summary>
        /// Represents the window for viewing a specific clip model.
        /// </summary>
        /// <param name="listView">The ListView object that contains the clips objects.</param>
        public ClipBrowserWindow(ListViewEx listView)
        {
            // Controls must exist before InitializeMembers wires their handlers, and
            // InitializeMembers must set the list and index before InitializeControls reads
            // CurrentClipModel.
            this.InitializeComponent();

            // The list must have at least one selected item, because InitializeMembers reads
            // SelectedIndices[0].
            this.InitializeMembers(listView);
            this.InitializeControls();
            this.ApplyCurrentLocalization();
        }

        /// <summary>
        /// Resolves the clip in three steps: the stored index if it is below the item count, else
        /// the first selected item, else the first item. For example, with 2 items left after a
        /// delete and an index of 2, the stored index is skipped and the selection or item 0 is
        /// used. If no ClipModel can be found, the getter closes the window and returns null.
        /// </summary>
        private VelriNia.Manager.Models.ClipModel CurrentClipModel
        {
            get
            {
                VelriNia.Manager.Models.ClipModel clipModel = (VelriNia.Manager.Models.ClipModel)null;
                if (this._clipModelIndex < this._listView.Items.Count)
                    clipModel = this._listView.Items[this._clipModelIndex].Tag as VelriNia.Manager.Models.ClipModel;
                if (clipModel == null && this._listView.SelectedIndices.Count > 0)
                    clipModel = this._listView.Items[this._listView.SelectedIndices[0]].Tag as VelriNia.Manager.Models.ClipModel;
                if (clipModel == null && this._listView.Items.Count > 0)
                    clipModel = this._listView.Items[0].Tag as VelriNia.Manager.Models.ClipModel;
                if (clipModel == null)
                    this.Close();
                return clipModel;
            }
        }

        /// <summary>
        /// Occurs when the user clicks the Edit clip button.
        /// </summary>
        public event EventHandler<CustomEventArgs<ClipModel>> EditClip;

        /// <summary>
        /// Occurs when the user clicks the Delete clip button.
        /// </summary>
        public event EventHandler<CustomEventArgs<ClipModel>> DeleteClip;

        /// <summary>
        /// Occurs when the user clicks the Open With the specified executing program button.
        /// </summary>
        public event EventHandler<CustomEventArgs<ClipModel>> OpenClipWith;

        /// <summary>
        /// Binds the window to the list, records the starting index and attaches the toolbar button
        /// handlers that InitializeComponent does not wire.
        /// </summary>
        private void InitializeMembers(ListViewEx listViewEx)
        {
            this._listView = listViewEx;
            this._clipModelIndex = this._listView.SelectedIndices[0];
            // Fixes the designer size as the smallest size the user can resize the window to.
            this.MinimumSize = this.Size;

            pictureBoxEdit.Click += PictureBoxEdit_Click;
            pictureBoxEdit.PreviewKeyDown += PictureBoxEdit_PreviewKeyDown;

            pictureBoxOpenWith.Click += PictureBoxOpenWith_Click;
            pictureBoxOpenWith.PreviewKeyDown += PictureBoxOpenWith_PreviewKeyDown;

            pictureBoxRemove.Click += PictureBoxRemove_Click;
            pictureBoxRemove.PreviewKeyDown += PictureBoxRemove_PreviewKeyDown;

            pictureBoxCopyClip.Click += PictureBoxCopyClip_Click;
            pictureBoxCopyClip.PreviewKeyDown += PictureBoxCopyClip_PreviewKeyDown;

            pictureBoxSaveAsClip.Click += PictureBoxSaveAsClip_Click;
            pictureBoxSaveAsClip.PreviewKeyDown += PictureBoxSaveAsClip_PreviewKeyDown;

            // The control returned by ScintillaManager.Initialize is hosted in the Scintilla
            // panel; later text is set, read and cleared through ScintillaManager rather than
            // through this panel.
            this.panelScintillaViewer.Controls.Add(ScintillaManager.Initialize());
        }

        /// <summary>
        /// Raises EditClip with the current clip and then closes this window.
        /// </summary>
        private void PictureBoxEdit_Click(object sender, EventArgs e)
        {
            EditClip?.Invoke(this, new CustomEventArgs<ClipModel>() { EventData = CurrentClipModel });
            this.Close();
        }

        /// <summary>
        /// Lets Return on a focused button act like a click; the click handler ignores its sender
        /// and arguments, so nulls are passed.
        /// </summary>
        private void PictureBoxEdit_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Return) PictureBoxEdit_Click(null, null);
        }

        /// <summary>
        /// Raises OpenClipWith; unlike Edit, the window stays open.
        /// </summary>
        private void PictureBoxOpenWith_Click(object sender, EventArgs e)
        {
            OpenClipWith?.Invoke(this, new CustomEventArgs<ClipModel>() { EventData = CurrentClipModel });
        }

        private void PictureBoxOpenWith_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Return) PictureBoxOpenWith_Click(null, null);
        }

        /// <summary>
        /// After DeleteClip the list is checked again, because subscribers are expected to remove
        /// the item. An empty list closes the window; otherwise the view is rebuilt, and
        /// CurrentClipModel falls back to another item if the stored index is now past the end.
        /// </summary>
        private void PictureBoxRemove_Click(object sender, EventArgs e)
        {
            DeleteClip?.Invoke(this, new CustomEventArgs<ClipModel>() { EventData = CurrentClipModel });
            if (_listView.Items.Count == 0)
            {
                this.Close();
            }
            else
            {
                this.ReinitializeControls();
            }
        }

        private void PictureBoxRemove_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Return) PictureBoxRemove_Click(null, null);
        }

        /// <summary>
        /// Puts the current clip on the clipboard through ClipboardManager and closes the window.
        /// </summary>
        private void PictureBoxCopyClip_Click(object sender, EventArgs e)
        {
            ClipboardManager.SetClipboard(CurrentClipModel);
            this.Close();   
        }

        private void PictureBoxCopyClip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Return) PictureBoxCopyClip_Click(null, null);
        }

        /// <summary>
        /// Saving goes through the ManagerWindow that contains the list; if the list's parent form
        /// is not a ManagerWindow, the click does nothing.
        /// </summary>
        private void PictureBoxSaveAsClip_Click(object sender, EventArgs e)
        {
            if (this._listView != null && this.CurrentClipModel != null)
            {
                ManagerWindow managerWindow = FormHelper.GetParentForm(this._listView) as ManagerWindow;
                managerWindow?.SaveSelectedClipModel(this.CurrentClipModel, null, this);
            }
        }

        private void PictureBoxSaveAsClip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Return) PictureBoxSaveAsClip_Click(null, null);
        }

        /// <summary>
        /// Resets every viewer to empty so the next InitializeControls starts from a blank state.
        /// Viewer visibility and button states are left to InitializeControls.
        /// </summary>
        private void ClearAllData()
        {
            ScintillaManager.ClearText();
            this.richTextBoxClipViewer.Clear();
            this.richTextBoxClipViewer.ZoomFactor = 1F;
            this.webBrowserClipViewer.DocumentText = null;
            this.pictureBoxClipViewer.Image = null;
            this.pictureBoxClipViewer.Size = new Size(_defaultPercentages, _defaultPercentages);
            // The dashboard text must be empty here, because
            // InitializeTextBoxAdditionalInformation appends to it and numbers its lines from the
            // current line count.
            this.textBoxDashboardInformation.Text = null;
        }

        /// <summary>
        /// Hides all four viewers and the zoom controls, then shows exactly the one that suits the
        /// current clip and fills it. It also fills the dashboard and puts focus on it.
        /// </summary>
        private void InitializeControls()
        {
            FormHelper.InitializeFontFamily(this);

            // Scintilla viewer:
            this.panelScintillaViewer.Visible = false;

            // Rich TextBox viewer:
            this.richTextBoxClipViewer.Visible = false;

            // WebBrowser viewer:
            this.webBrowserClipViewer.Visible = false;

            // PictureBox viewer:
            this.pictureBoxClipViewer.Visible = false;

            // Hidden controls:
            this.trackBarZooming.Visible = this.lblZoomPercentages.Visible = this.pictureBoxColorPicker.Visible = false;

            // Read once so that every branch below works on the same clip, since the getter's
            // fallbacks could resolve differently between calls.
            ClipModel clipModel = this.CurrentClipModel;

            // Settings for the clip-viewer dashboard:
            this.Text = Strings.ClipViewer;

            // Left arrow button:
            pictureBoxArrowLeft.Tag = Keys.Left;

            // Right arrow button:
            pictureBoxArrowRight.Tag = Keys.Right;

            // A supported file path takes priority over EntryType, and EntryObject is cast to
            // string, so such clips must carry text.
            if (ScintillaManager.IsSupportedFile(clipModel.FilePath))
            {
                ScintillaManager.SetText((string)clipModel.EntryObject);

                this.panelScintillaViewer.Visible = true;
            }
            else
            switch (clipModel.EntryType)
            {
                case EntryType.CommaSeparatedValue:
                case EntryType.Text:
                case EntryType.UnicodeText:
                    this.pictureBoxEdit.Enabled = true;
                    this.pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                    this.pictureBoxOpenWith.Enabled = true;
                    this.pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                    this.richTextBoxClipViewer.Text = (string)clipModel.EntryObject;
                    this.richTextBoxClipViewer.Visible = true;

                    // Word-Wrap Option:
                    this.richTextBoxClipViewer.WordWrap = Settings.Instance.TextEditorWordWrapOption;

                    break;
                case EntryType.File:
                    this.pictureBoxEdit.Enabled = false;
                    this.pictureBoxEdit.Image = Resources.edit_button_disabled_icon_22x22;

                    this.pictureBoxOpenWith.Enabled = false;
                    this.pictureBoxOpenWith.Image = Resources.openwith_button_disabled_icon_22x22;

                    // File clips carry an array of paths, which are shown one per line; Edit and
                    // Open With are disabled and given their disabled icons.
                    string[] filePaths = (string[])clipModel.EntryObject;
                    this.richTextBoxClipViewer.Text = string.Join(Environment.NewLine, filePaths);
                    this.richTextBoxClipViewer.Visible = true;

                    // Word-Wrap Option:
                    this.richTextBoxClipViewer.WordWrap = Settings.Instance.TextEditorWordWrapOption;
                    break;
                case EntryType.Rtf:
                    this.pictureBoxEdit.Enabled = true;
                    this.pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                    this.pictureBoxOpenWith.Enabled = true;
                    this.pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                    this.richTextBoxClipViewer.Rtf = (string)clipModel.EntryObject;
                    this.richTextBoxClipViewer.Visible = true;

                    // Word-Wrap Option:
                    this.richTextBoxClipViewer.WordWrap = Settings.Instance.RtfEditorWordWrapOption;
                    break;
                case EntryType.Html:
                    this.pictureBoxEdit.Enabled = true;
                    this.pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                    this.pictureBoxOpenWith.Enabled = true;
                    this.pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                    // The HTML is written into a freshly opened blank document: navigating to
                    // about:blank creates the Document object, OpenNew discards its content, and
                    // Write inserts the markup.
                    string webPage = string.Copy((string)clipModel.EntryObject);
                    this.webBrowserClipViewer.Navigate("about:blank");
                    this.webBrowserClipViewer.Document.OpenNew(false);
                    this.webBrowserClipViewer.Document.Write(webPage);
                    this.webBrowserClipViewer.Refresh();

                    this.webBrowserClipViewer.Visible = true;
                    break;
                case EntryType.Gdoc:
                    this.pictureBoxEdit.Enabled = true;
                    this.pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                    this.pictureBoxOpenWith.Enabled = true;
                    this.pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                    // A Gdoc clip that is not empty is rendered as HTML; an empty one falls back
                    // to plain text in the rich text box.
                    if (!clipModel.IsEmpty)
                    {
                        this.webBrowserClipViewer.DocumentText = (string)clipModel.EntryObject;
                        this.webBrowserClipViewer.Visible = true;
                    }
                    else
                    {
                        this.richTextBoxClipViewer.Text = (string)clipModel.EntryObject;
                        this.richTextBoxClipViewer.Visible = true;

                        // Word-Wrap Option:
                        this.richTextBoxClipViewer.WordWrap = Settings.Instance.TextEditorWordWrapOption;
                    }
                    break;
                case EntryType.Image:
                    this.pictureBoxEdit.Enabled = true;
                    this.pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                    this.pictureBoxOpenWith.Enabled = true;
                    this.pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                    // Visible controls:
                    this.trackBarZooming.Visible = this.lblZoomPercentages.Visible = this.pictureBoxColorPicker.Visible = true;

                    this.pictureBoxClipViewer.Image = (Image)clipModel.EntryObject;
                    this.pictureBoxClipViewer.Visible = true;
                    // Starts every image at 100 percent: the label reads 100%, the track bar is
                    // set to 10 and the Tag is set to 100 before the picture box is resized.
                    this.InitializeZoomPercentages(_defaultPercentages);
                    this.InitializeTrackBarZooming(_defaultPercentages);
                    this.pictureBoxClipViewer.Tag = _defaultPercentages;
                    this.InitializePictureBoxClipViewerSize();
                    break;
                case EntryType.Undefined:
                    // An undefined entry type is refused with an exception rather than shown with
                    // an empty viewer.
                    throw new ArgumentException("clipModel.EntryType");
            }

            // Opens each clip with the dashboard collapsed, and with the link offering to show it.
            this.InitializeSplitter(show: true);
            this.InitializeTextBoxAdditionalInformation(clipModel);
            // Focus on the dashboard text box is what lets ProcessCmdKey turn arrow keys into
            // navigation.
            this.ActiveControl = this.textBoxDashboardInformation;
        }

        /// <summary>
        /// Rescales from the original image in EntryObject each time, not from the already scaled
        /// bitmap, so repeated zoom steps do not add up their losses. For example, a 400 x 300
        /// image at 150 gives factor 1.5 and a 600 x 450 bitmap. It then syncs the label and track
        /// bar and resizes the picture box.
        /// </summary>
        private void InitializePictureBoxClipViewerSize(int percentages)
        {
            this.pictureBoxClipViewer.Tag = percentages;

            double factor = (double)percentages / (double)100;

            Image clip = (Image)this.CurrentClipModel.EntryObject;

            this.pictureBoxClipViewer.Image = new Bitmap(clip, new Size(Convert.ToInt32(clip.Width * factor), Convert.ToInt32(clip.Height * factor)));

            this.InitializeZoomPercentages((int)this.pictureBoxClipViewer.Tag);
            this.InitializeTrackBarZooming((int)this.pictureBoxClipViewer.Tag);
            this.InitializePictureBoxClipViewerSize();
        }
        /// <summary>
        /// Makes the picture box at least as large as the container's client area, so CenterImage
        /// centres small images in the whole view. An image larger than the area makes the box
        /// larger too, and the container's AutoScroll then adds scroll bars. Each axis is handled
        /// separately.
        /// </summary>
        private void InitializePictureBoxClipViewerSize()
        {
            if (this.pictureBoxClipViewer.Image != null && this.pictureBoxClipViewer.Visible)
            {
                this.pictureBoxClipViewer.Width = this.pictureBoxClipViewer.Image.Width <= this.panelControlsContainer.ClientRectangle.Width ? this.panelControlsContainer.ClientRectangle.Width : this.pictureBoxClipViewer.Image.Width;
                this.pictureBoxClipViewer.Height = this.pictureBoxClipViewer.Image.Height <= this.panelControlsContainer.ClientRectangle.Height ? this.panelControlsContainer.ClientRectangle.Height : this.pictureBoxClipViewer.Image.Height;
            }
        }

        /// <summary>
        /// At 100 percent the label is plain. At any other zoom it gets a hand cursor and a reset
        /// hint, because clicking it calls ResetZoom.
        /// </summary>
        private void InitializeZoomPercentages(int percentages)
        {
            this.lblZoomPercentages.Text = percentages.ToString() + "%";

            if (percentages == _defaultPercentages)
            {
                this.lblZoomPercentages.Cursor = Cursors.Default;
                this.toolTipZoomPercentageText.SetToolTip(this.lblZoomPercentages, Strings.ZoomDescription);
            }
            else
            {
                this.lblZoomPercentages.Cursor = Cursors.Hand;
                this.toolTipZoomPercentageText.SetToolTip(this.lblZoomPercentages, Strings.ZoomResetDescription);
            }
        }
        /// <summary>
        /// The label and track bar are always reset. The image is rebuilt at its original size only
        /// when the picture viewer is the one showing.
        /// </summary>
        private void ResetZoom()
        {
            this.InitializeZoomPercentages(_defaultPercentages);
            this.InitializeTrackBarZooming(_defaultPercentages);

            if (!this.richTextBoxClipViewer.Visible && !this.webBrowserClipViewer.Visible && this.pictureBoxClipViewer.Visible)
            {
                this.pictureBoxClipViewer.Tag = _defaultPercentages;
                this.pictureBoxClipViewer.Image = new Bitmap((Image)this.CurrentClipModel.EntryObject);

                this.InitializePictureBoxClipViewerSize();
            }
        }

        /// <summary>
        /// The track bar runs from 0 to 20 in tenths of a percent value: 100 gives 10 and 200 gives
        /// 20. Integer division drops remainders, so 155 would give 15.
        /// </summary>
        private void InitializeTrackBarZooming(int value)
        {
            this.trackBarZooming.Value = value / 10;
        }

        /// <summary>
        /// Collects label and value pairs in insertion order, then writes them as numbered, aligned
        /// lines. Any exception, including Dictionary.Add meeting two identical localized labels,
        /// lands in the catch.
        /// </summary>
        private void InitializeTextBoxAdditionalInformation(ClipModel clipModel)
        {
            try
            {
                var informations = new Dictionary<string, string>() { { Strings.Availability, Strings.AvailableOffline } };

                // File clips have no FileInfo, so their three dates all come from
                // clipModel.DateTime; other clips read the dates from the file at FilePath.
                bool isFilePath = clipModel.EntryType == EntryType.File;

                var fileInfo = isFilePath ? null : new System.IO.FileInfo(clipModel.FilePath);

                informations.Add(Strings.Created, isFilePath ? clipModel.DateTime.ToLongDateString() + ", " + clipModel.DateTime.ToLongTimeString() : fileInfo.CreationTime.ToLongDateString() + ", " + fileInfo.CreationTime.ToLongTimeString());
                informations.Add(Strings.Modified, isFilePath ? clipModel.DateTime.ToLongDateString() + ", " + clipModel.DateTime.ToLongTimeString() : fileInfo.LastWriteTime.ToLongDateString() + ", " + fileInfo.LastWriteTime.ToLongTimeString());
                informations.Add(Strings.Accessed, isFilePath ? clipModel.DateTime.ToLongDateString() + ", " + clipModel.DateTime.ToLongTimeString() : fileInfo.LastAccessTime.ToLongDateString() + ", " + fileInfo.LastAccessTime.ToLongTimeString());

                // Name and folder entries come from the file only for saved clips; unsaved clips
                // show a dash.
                informations.Add(Strings.FileName, clipModel.Saved ? fileInfo.Name : "-");
                informations.Add(Strings.FilePath, clipModel.Saved ? fileInfo.FullName : "-");

                informations.Add(Strings.FolderName, clipModel.Saved ? FileManager.GetFileName(fileInfo.DirectoryName) : "-");
                informations.Add(Strings.FolderPath, clipModel.Saved ? fileInfo.DirectoryName : "-");

                // The extension is shown without its dot and in upper case, so ".txt" becomes
                // "TXT".
                informations.Add(Strings.FileExtension, isFilePath ? "-" : fileInfo.Extension.Replace(".", string.Empty).ToUpper());

                // For file lists, Size is the character count of the joined paths and TotalSize is
                // the formatted byte count from clipModel.FileSize.
                if (clipModel.EntryType == EntryType.File)
                {
                    informations.Add(Strings.Size, this.richTextBoxClipViewer.Text.Length.ToString());
                    informations.Add(Strings.TotalSize, FileManager.BytesToString(clipModel.FileSize));
                }
                else
                    informations.Add(Strings.Size, FileManager.BytesToString(clipModel.Saved ? fileInfo.Length : clipModel.FileSize));

                switch (clipModel.EntryType)
                {
                    case EntryType.CommaSeparatedValue:
                    case EntryType.Text:
                    case EntryType.UnicodeText:
                        // Text clips shown in the rich text box are counted there. Otherwise the
                        // text sits in the Scintilla viewer, and a null text counts as zero rows
                        // and characters.
                        if (this.richTextBoxClipViewer.Visible)
                        {
                            informations.Add(Strings.Rows, this.richTextBoxClipViewer.Lines.Length.ToString());
                            informations.Add(Strings.Characters, this.richTextBoxClipViewer.Text.Length.ToString());
                        }
                        else
                        {
                            var scintillaTextObject = ScintillaManager.GetText();
                            int scintillaTextLinesCount = ScintillaManager.GetLines();

                            if (scintillaTextObject == null)
                            {
                                informations.Add(Strings.Rows, "0");
                                informations.Add(Strings.Characters, "0");
                            }
                            else
                            {
                                informations.Add(Strings.Rows, scintillaTextLinesCount.ToString());
                                informations.Add(Strings.Characters, scintillaTextObject.Length.ToString());
                            }
                        }
                        informations.Add(Strings.ColumnNameType, Strings.TextDocumentText);
                        break;
                    case EntryType.Rtf:
                        informations.Add(Strings.Rows, this.richTextBoxClipViewer.Lines.Length.ToString());
                        informations.Add(Strings.Characters, this.richTextBoxClipViewer.Text.Length.ToString());
                        informations.Add(Strings.ColumnNameType, Strings.RichTextDocumentText);
                        break;
                    case EntryType.Html:
                        // Rows count newline splits of the raw data: "a\nb" gives 2, and an empty
                        // string gives 1.
                        informations.Add(Strings.Rows, clipModel.Data.Split('\n').Length.ToString());
                        informations.Add(Strings.Characters, clipModel.Data.Length.ToString());
                        informations.Add(Strings.ColumnNameType, Strings.WebPageText);
                        break;
                    case EntryType.Gdoc:
                        if (clipModel.IsEmpty)
                        {
                            informations.Add(Strings.Rows, this.richTextBoxClipViewer.Lines.Length.ToString());
                            informations.Add(Strings.Characters, this.richTextBoxClipViewer.Text.Length.ToString());
                        }
                        else
                        {
                            informations.Add(Strings.Rows, clipModel.Data.Split('\n').Length.ToString());
                            informations.Add(Strings.Characters, clipModel.Data.Length.ToString());
                        }
                        informations.Add(Strings.ColumnNameType, Strings.GoogleDocument);
                        break;
                    case EntryType.Image:
                        var image = (Image)clipModel.EntryObject;
                        informations.Add(Strings.BitDepth, image.PixelFormat.ToUserFriendlyString());
                        informations.Add(Strings.Dimensions, image.PhysicalDimension.Width.ToString() + " x " + image.PhysicalDimension.Height.ToString());
                        informations.Add(Strings.Height, image.Height.ToString());
                        informations.Add(Strings.Width, image.Width.ToString());
                        informations.Add(Strings.HorizontalResolution, image.HorizontalResolution.ToString() + " dpi");
                        informations.Add(Strings.VerticalResolution, image.VerticalResolution.ToString() + " dpi");
                        informations.Add(Strings.ColumnNameType, Strings.Image);
                        break;
                    case EntryType.File:
                        informations.Add(Strings.Rows, this.richTextBoxClipViewer.Lines.Length.ToString());
                        informations.Add(Strings.Characters, this.richTextBoxClipViewer.Text.Length.ToString());
                        informations.Add(Strings.ColumnNameType, Strings.File);
                        break;
                }

                // The longest label sets the width to which every label is right-aligned, so the
                // colons line up.
                var maxLength = informations.Keys.Max(i => i.Length);

                foreach (var text in informations)
                {
                    // Each line reads: a left-aligned number in 3 columns, the right-aligned
                    // label, then the value. The number is the current line count plus one, so the
                    // first line is 1 and gets no leading newline.
                    this.textBoxDashboardInformation.Text += (this.textBoxDashboardInformation.Lines.Length == 0 ? string.Empty : Environment.NewLine) + string.Format("{0,-3} {1," + maxLength.ToString() + "}: {2}", (this.textBoxDashboardInformation.Lines.Length + 1).ToString(), text.Key, text.Value);
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the dashboard link is hidden, so the user
                // cannot open a properties panel that may be incomplete.
                Log.Error("ClipViewerWindow." + nameof(InitializeTextBoxAdditionalInformation) + "() ==> Error: " + ex.Message, ex);
                this.linkLabelDashboard.Visible = false;
            }
        }
        /// <summary>
        /// Keeps the panel height and the link's icon and text in step for the same state.
        /// </summary>
        private void InitializeSplitter(bool show)
        {
            this.InitializeSplitterDistance(show);
            this.InitializeLinkLabel(show);
        }
        /// <summary>
        /// show true leaves the lower panel only about the height of the toolbar row; false leaves
        /// room for the properties box. With a height of 536 the distance is 508 or 386.
        /// </summary>
        private void InitializeSplitterDistance(bool show)
        {
            this.splitContainer.SplitterDistance = show ? this.splitContainer.Height - 28 : this.splitContainer.Height - 150;
        }
        private void InitializeLinkLabel(bool show)
        {
            // The Tag stores the state as a bool, which the link click and SplitContainer_Resize
            // read back.
            this.linkLabelDashboard.Tag = show;
            this.linkLabelDashboard.Image = show ? Resources.arrowDown : Resources.arrowUp;
            this.linkLabelDashboard.Text = "   " + (show ? Strings.ShowProperties : Strings.HideProperties);
        }

        /// <summary>
        /// Sets hover texts from the localized strings. It runs once from the constructor because
        /// none of them depend on the clip shown.
        /// </summary>
        private void ApplyCurrentLocalization()
        {
            // Color picker:
            new ToolTip().SetToolTip(pictureBoxColorPicker, Strings.ChangeClipViewerBackground);

            // Left arrow button:
            new ToolTip().SetToolTip(pictureBoxArrowLeft, Strings.PreviousClip);

            // Right arrow button:
            new ToolTip().SetToolTip(pictureBoxArrowRight, Strings.NextClip);

            // Edit clip button:
            new ToolTip().SetToolTip(pictureBoxEdit, Strings.EditClip);

            // Open with button:
            new ToolTip().SetToolTip(pictureBoxOpenWith, Strings.OpenWith);

            // Remove clip button:
            new ToolTip().SetToolTip(pictureBoxRemove, Strings.DeleteClip);

            // Copy to clipboard button:
            new ToolTip().SetToolTip(pictureBoxCopyClip, Strings.CopyClip);

            // Save as button:
            new ToolTip().SetToolTip(pictureBoxSaveAsClip, Strings.SaveAs);
        }

        /// <summary>
        /// Steps back one item with wrap-around: with 3 items, index 0 becomes 2. With a single
        /// item the index is forced to 0 and the old value is faked as 1, so the method reports a
        /// change and the view is rebuilt. An empty list changes nothing and returns false.
        /// </summary>
        private bool InitPreviousClipModelIndex()
        {
            int previousIndex = this._clipModelIndex;

            int currentCount = this._listView.Items.Count;

            if (currentCount > 1)
            {
                int prevIndex = this._clipModelIndex - 1;
                this._clipModelIndex = prevIndex >= 0 ? prevIndex : currentCount - 1;
            }
            else if (currentCount == 1) 
            {
                this._clipModelIndex = 0;
                previousIndex = 1;
            }
            return this._clipModelIndex != previousIndex;
        }
        /// <summary>
        /// Steps forward with wrap-around: with 3 items, index 2 becomes 0. A single item is
        /// handled as in InitPreviousClipModelIndex.
        /// </summary>
        private bool InitNextClipModelIndex()
        {
            int previousIndex = this._clipModelIndex;

            int currentCount = this._listView.Items.Count;

            if (currentCount > 1)
            {
                int nextIndex = this._clipModelIndex + 1;
                this._clipModelIndex = nextIndex < currentCount ? nextIndex : 0;
            }
            else if (currentCount == 1)
            {
                this._clipModelIndex = 0;
                previousIndex = 1;
            }
            return this._clipModelIndex != previousIndex;
        }

        /// <summary>
        /// Only plain Left and Right are acted on; any other key, including arrows with modifiers,
        /// is ignored.
        /// </summary>
        private void InitClipModelIndex(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left: if (InitPreviousClipModelIndex()) this.ReinitializeControls(); break;
                case Keys.Right: if (InitNextClipModelIndex()) this.ReinitializeControls(); break;
            }
        }

        /// <summary>
        /// Revert all the data of the window to the original values.
        /// </summary>
        public void ReinitializeControls()
        {
            this.ClearAllData();
            this.InitializeControls();
        }

        /// <summary>
        /// Revert all the data of the window to the original values.
        /// </summary>
        /// <param name="clipModelIndex">The index of the clip model in the ListView.</param>
        public void ReinitializeControls(int clipModelIndex)
        {
            this._clipModelIndex = clipModelIndex;
            this.ReinitializeControls();
        }

        /// <summary>
        /// The container's client size is final only once the form is shown, so the picture box is
        /// sized again here.
        /// </summary>
        private void ClipViewerWindow_Shown(object sender, EventArgs e)
        {
            this.InitializePictureBoxClipViewerSize();
        }

        /// <summary>
        /// Keeps the picture box at least as large as the container while the window is resized.
        /// </summary>
        private void ClipViewerWindow_Resize(object sender, EventArgs e)
        {
            this.InitializePictureBoxClipViewerSize();
        }

        /// <summary>
        /// Closing disposes the form, so a closed window cannot be shown again.
        /// </summary>
        private void ClipBrowserWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Dispose();
        }

        /// <summary>
        /// Flips the stored state; the upper panel's height changes with it, so the picture box is
        /// sized again.
        /// </summary>
        private void LinkLabelAdditionalInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.InitializeSplitter(!(bool)linkLabelDashboard.Tag);
            this.InitializePictureBoxClipViewerSize();
        }

        /// <summary>
        /// Applies the distance again after any resize, so the lower panel keeps its fixed height
        /// in either state.
        /// </summary>
        private void SplitContainer_Resize(object sender, EventArgs e)
        {
            this.InitializeSplitterDistance((bool)linkLabelDashboard.Tag);
        }

        /// <summary>
        /// The dialog opens offset left and up from the icon's screen position and starts from the
        /// form's back colour. A chosen colour changes only the picture viewer's background.
        /// </summary>
        private void PictureBoxColorPicker_Click(object sender, EventArgs e)
        {
            var location = ((PictureBox)sender).PointToScreen(Point.Empty);
            var colorDialog = new ColorDialogEx(new Point(location.X - 310, location.Y - 380), Strings.ChangeClipViewerBackground) { Color = this.BackColor };

            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.pictureBoxClipViewer.BackColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// Arrow keys navigate only while the dashboard text box has focus, which is checked by its
        /// control name. The key is still passed to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) // on Key pressed event
        {
            Control ctrl = this.FindFocusedControl();

            if (ctrl is TextBox && ctrl.Name == nameof(this.textBoxDashboardInformation)) InitClipModelIndex(keyData);

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Both arrow buttons share this handler; the Keys value stored in each Tag by
        /// InitializeControls selects the direction.
        /// </summary>
        private void PictureBoxArrow_Click(object sender, EventArgs e)
        {
            this.InitClipModelIndex((Keys)((Control)sender).Tag);
        }

        private void PictureBoxArrow_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Return) this.InitClipModelIndex((Keys)((Control)sender).Tag);
        }

        /// <summary>
        /// Ctrl plus the mouse wheel zooms in steps of 10. Shrinking is allowed only from 20 upward
        /// and growing only up to 190, so the zoom stays between 10 and 200, matching the track
        /// bar's range.
        /// </summary>
        private void PictureBoxClipViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys.HasFlag(Keys.Control))
            {
                int zoom = (int)this.pictureBoxClipViewer.Tag;

                if (e.Delta < 0)
                {
                    if (zoom >= 20) this.InitializePictureBoxClipViewerSize(zoom - 10);
                }
                else
                {
                    if (zoom <= 190) this.InitializePictureBoxClipViewerSize(zoom + 10);
                }
            }
        }

        private void LblZoomPercentages_Click(object sender, EventArgs e)
        {
            this.ResetZoom();
        }

        /// <summary>
        /// Track bar values map to ten times as many percent; 0 is skipped so the image is never
        /// scaled to zero size.
        /// </summary>
        private void trackBarZooming_Scroll(object sender, EventArgs e)
        {
            int value = ((TrackBar)sender).Value;

            if (value != 0)
            {
                this.InitializePictureBoxClipViewerSize(value * 10);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the upper split panel stacks the four viewers in one auto-scrolling
        /// container, and the lower one holds a two-row table. The first row has, from left, the
        /// dashboard link, the arrows, the Edit, Open With, Remove, Copy and Save As buttons, the
        /// track bar, the zoom label and the colour picker. The second row has the read-only
        /// properties box spanning all twelve columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipBrowserWindow));
            this.webBrowserClipViewer = new WebBrowser();
            this.pictureBoxClipViewer = new PictureBox();
            this.panelControlsContainer = new Panel();
            this.panelScintillaViewer = new Panel();
            this.richTextBoxClipViewer = new RichTextBoxEx();
            this.splitContainer = new SplitContainer();
            this.tableLayoutPanelToolbar = new TableLayoutPanel();
            this.pictureBoxColorPicker = new PictureBox();
            this.textBoxDashboardInformation = new TextBox();
            this.linkLabelDashboard = new LinkLabel();
            this.lblZoomPercentages = new Label();
            this.trackBarZooming = new TrackBar();
            this.pictureBoxArrowLeft = new PictureBoxEx();
            this.pictureBoxArrowRight = new PictureBoxEx();
            this.pictureBoxEdit = new PictureBoxEx();
            this.pictureBoxRemove = new PictureBoxEx();
            this.pictureBoxOpenWith = new PictureBoxEx();
            this.pictureBoxCopyClip = new PictureBoxEx();
            this.pictureBoxSaveAsClip = new PictureBoxEx();
            this.toolTipZoomPercentageText = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClipViewer)).BeginInit();
            this.panelControlsContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanelToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZooming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArrowLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArrowRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenWith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopyClip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveAsClip)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowserClipViewer
            // 
            this.webBrowserClipViewer.Dock = DockStyle.Fill;
            this.webBrowserClipViewer.Location = new Point(0, 0);
            this.webBrowserClipViewer.MinimumSize = new Size(20, 20);
            this.webBrowserClipViewer.Name = "webBrowserClipViewer";
            this.webBrowserClipViewer.ScriptErrorsSuppressed = true;
            this.webBrowserClipViewer.Size = new Size(782, 378);
            this.webBrowserClipViewer.TabStop = false;
            // 
            // pictureBoxClipViewer
            // 
            this.pictureBoxClipViewer.BackColor = SystemColors.Window;
            this.pictureBoxClipViewer.Location = new Point(0, 0);
            this.pictureBoxClipViewer.Name = "pictureBoxClipViewer";
            this.pictureBoxClipViewer.Size = new Size(100, 100);
            this.pictureBoxClipViewer.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxClipViewer.TabStop = false;
            this.pictureBoxClipViewer.MouseWheel += new MouseEventHandler(this.PictureBoxClipViewer_MouseWheel);
            // 
            // panelControlsContainer
            // 
            this.panelControlsContainer.AutoScroll = true;
            this.panelControlsContainer.BackColor = SystemColors.Window;
            this.panelControlsContainer.BorderStyle = BorderStyle.FixedSingle;
            this.panelControlsContainer.Controls.Add(this.panelScintillaViewer);
            this.panelControlsContainer.Controls.Add(this.richTextBoxClipViewer);
            this.panelControlsContainer.Controls.Add(this.pictureBoxClipViewer);
            this.panelControlsContainer.Controls.Add(this.webBrowserClipViewer);
            this.panelControlsContainer.Dock = DockStyle.Fill;
            this.panelControlsContainer.Location = new Point(0, 0);
            this.panelControlsContainer.Name = "panelControlsContainer";
            this.panelControlsContainer.Size = new Size(784, 380);
            this.panelControlsContainer.TabStop = false;
            // 
            // panelScintillaViewer
            // 
            this.panelScintillaViewer.Dock = DockStyle.Fill;
            this.panelScintillaViewer.Location = new Point(0, 0);
            this.panelScintillaViewer.Name = "panelScintillaViewer";
            this.panelScintillaViewer.Size = new Size(782, 378);
            this.panelScintillaViewer.TabStop = false;
            // 
            // richTextBoxClipViewer
            // 
            this.richTextBoxClipViewer.BackColor = SystemColors.Window;
            this.richTextBoxClipViewer.BorderStyle = BorderStyle.None;
            this.richTextBoxClipViewer.Dock = DockStyle.Fill;
            this.richTextBoxClipViewer.Location = new Point(0, 0);
            this.richTextBoxClipViewer.Name = "richTextBoxClipViewer";
            this.richTextBoxClipViewer.ReadOnly = true;
            this.richTextBoxClipViewer.Size = new Size(782, 378);
            this.richTextBoxClipViewer.TabStop = false;
            this.richTextBoxClipViewer.Text = "";
            this.richTextBoxClipViewer.WordWrap = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new Point(10, 10);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.panelControlsContainer);
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanelToolbar);
            this.splitContainer.Size = new Size(784, 536);
            this.splitContainer.SplitterDistance = 380;
            this.splitContainer.TabStop = false;
            this.splitContainer.Resize += new EventHandler(this.SplitContainer_Resize);
            // 
            // tableLayoutPanelToolbar
            // 
            this.tableLayoutPanelToolbar.ColumnCount = 12;
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxColorPicker, 11, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.textBoxDashboardInformation, 0, 1);
            this.tableLayoutPanelToolbar.Controls.Add(this.linkLabelDashboard, 0, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.lblZoomPercentages, 10, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.trackBarZooming, 9, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxArrowLeft, 2, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxArrowRight, 3, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxEdit, 4, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxOpenWith, 5, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxRemove, 6, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxCopyClip, 7, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxSaveAsClip, 8, 0);
            this.tableLayoutPanelToolbar.Dock = DockStyle.Fill;
            this.tableLayoutPanelToolbar.Location = new Point(0, 0);
            this.tableLayoutPanelToolbar.Margin = new Padding(0);
            this.tableLayoutPanelToolbar.Name = "tableLayoutPanelToolbar";
            this.tableLayoutPanelToolbar.RowCount = 2;
            this.tableLayoutPanelToolbar.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanelToolbar.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelToolbar.Size = new Size(784, 152);
            this.tableLayoutPanelToolbar.TabStop = false;
            // 
            // pictureBoxColorPicker
            // 
            this.pictureBoxColorPicker.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxColorPicker.BackColor = Color.Transparent;
            this.pictureBoxColorPicker.Cursor = Cursors.Hand;
            this.pictureBoxColorPicker.Image = Resources.color_picker_icon;
            this.pictureBoxColorPicker.Location = new Point(762, 0);
            this.pictureBoxColorPicker.Margin = new Padding(0);
            this.pictureBoxColorPicker.Name = "pictureBoxColorPicker";
            this.pictureBoxColorPicker.Size = new Size(22, 22);
            this.pictureBoxColorPicker.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxColorPicker.TabStop = false;
            this.pictureBoxColorPicker.Click += new EventHandler(this.PictureBoxColorPicker_Click);
            // 
            // textBoxDashboardInformation
            // 
            this.textBoxDashboardInformation.BackColor = SystemColors.InactiveCaption;
            this.textBoxDashboardInformation.BorderStyle = BorderStyle.FixedSingle;
            this.tableLayoutPanelToolbar.SetColumnSpan(this.textBoxDashboardInformation, 12);
            this.textBoxDashboardInformation.Dock = DockStyle.Fill;
            this.textBoxDashboardInformation.Font = new Font("Courier New", 8.25F, FontStyle.Bold);
            this.textBoxDashboardInformation.Location = new Point(2, 28);
            this.textBoxDashboardInformation.Margin = new Padding(2);
            this.textBoxDashboardInformation.Multiline = true;
            this.textBoxDashboardInformation.Name = "textBoxDashboardInformation";
            this.textBoxDashboardInformation.ReadOnly = true;
            this.textBoxDashboardInformation.ScrollBars = ScrollBars.Vertical;
            this.textBoxDashboardInformation.Size = new Size(780, 122);
            this.textBoxDashboardInformation.TabStop = false;
            // 
            // linkLabelDashboard
            // 
            this.linkLabelDashboard.AutoSize = true;
            this.linkLabelDashboard.Cursor = Cursors.Hand;
            this.linkLabelDashboard.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelDashboard.Image = Resources.arrowUp;
            this.linkLabelDashboard.ImageAlign = ContentAlignment.MiddleLeft;
            this.linkLabelDashboard.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabelDashboard.LinkColor = Color.FromArgb(102, 102, 102);
            this.linkLabelDashboard.Location = new Point(4, 4);
            this.linkLabelDashboard.Margin = new Padding(4, 4, 0, 0);
            this.linkLabelDashboard.Name = "linkLabelDashboard";
            this.linkLabelDashboard.Size = new Size(113, 13);
            this.linkLabelDashboard.TabIndex = 1;
            this.linkLabelDashboard.TabStop = true;
            this.linkLabelDashboard.Tag = true;
            this.linkLabelDashboard.Text = "   Show dashboard";
            this.linkLabelDashboard.TextAlign = ContentAlignment.MiddleCenter;
            this.linkLabelDashboard.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelAdditionalInformation_LinkClicked);
            // 
            // lblZoomPercentages
            // 
            this.lblZoomPercentages.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblZoomPercentages.AutoSize = true;
            this.lblZoomPercentages.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblZoomPercentages.Location = new Point(717, 4);
            this.lblZoomPercentages.Margin = new Padding(3, 4, 3, 0);
            this.lblZoomPercentages.Name = "lblZoomPercentages";
            this.lblZoomPercentages.Size = new Size(34, 13);
            this.lblZoomPercentages.TabStop = false;
            this.lblZoomPercentages.Text = "100%";
            this.lblZoomPercentages.Click += new EventHandler(this.LblZoomPercentages_Click);
            // 
            // trackBarZooming
            // 
            this.trackBarZooming.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.trackBarZooming.Cursor = Cursors.Hand;
            this.trackBarZooming.Location = new Point(611, 3);
            this.trackBarZooming.Maximum = 20;
            this.trackBarZooming.Name = "trackBarZooming";
            this.trackBarZooming.Size = new Size(100, 20);
            this.trackBarZooming.SmallChange = 10;
            this.trackBarZooming.TabIndex = 8;
            this.trackBarZooming.TickFrequency = 10;
            this.trackBarZooming.TickStyle = TickStyle.None;
            this.trackBarZooming.Value = 20;
            this.trackBarZooming.Scroll += new EventHandler(this.trackBarZooming_Scroll);
            // 
            // pictureBoxArrowLeft
            // 
            this.pictureBoxArrowLeft.Cursor = Cursors.Hand;
            this.pictureBoxArrowLeft.Image = Resources.arrow_left;
            this.pictureBoxArrowLeft.Location = new Point(205, 0);
            this.pictureBoxArrowLeft.Margin = new Padding(0);
            this.pictureBoxArrowLeft.Name = "pictureBoxArrowLeft";
            this.pictureBoxArrowLeft.Size = new Size(24, 24);
            this.pictureBoxArrowLeft.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxArrowLeft.TabIndex = 2;
            this.pictureBoxArrowLeft.Click += new EventHandler(this.PictureBoxArrow_Click);
            this.pictureBoxArrowLeft.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PictureBoxArrow_PreviewKeyDown);
            // 
            // pictureBoxArrowRight
            // 
            this.pictureBoxArrowRight.Cursor = Cursors.Hand;
            this.pictureBoxArrowRight.Image = Resources.arrow_right;
            this.pictureBoxArrowRight.Location = new Point(241, 0);
            this.pictureBoxArrowRight.Margin = new Padding(0);
            this.pictureBoxArrowRight.Name = "pictureBoxArrowRight";
            this.pictureBoxArrowRight.Size = new Size(24, 24);
            this.pictureBoxArrowRight.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxArrowRight.TabIndex = 3;
            this.pictureBoxArrowRight.Click += new EventHandler(this.PictureBoxArrow_Click);
            this.pictureBoxArrowRight.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PictureBoxArrow_PreviewKeyDown);
            // 
            // pictureBoxEdit
            // 
            this.pictureBoxEdit.Cursor = Cursors.Hand;
            this.pictureBoxEdit.Image = Resources.edit_button_icon_22x22;
            this.pictureBoxEdit.Location = new Point(457, 0);
            this.pictureBoxEdit.Margin = new Padding(0);
            this.pictureBoxEdit.Name = "pictureBoxEdit";
            this.pictureBoxEdit.Size = new Size(24, 24);
            this.pictureBoxEdit.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxEdit.TabIndex = 4;
            // 
            // pictureBoxRemove
            // 
            this.pictureBoxRemove.Cursor = Cursors.Hand;
            this.pictureBoxRemove.Image = Resources.trash_button_icon_22x22;
            this.pictureBoxRemove.Location = new Point(375, 0);
            this.pictureBoxRemove.Margin = new Padding(0);
            this.pictureBoxRemove.Name = "pictureBoxRemove";
            this.pictureBoxRemove.Size = new Size(24, 24);
            this.pictureBoxRemove.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxRemove.TabIndex = 6;
            // 
            // pictureBoxOpenWith
            // 
            this.pictureBoxOpenWith.Cursor = Cursors.Hand;
            this.pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;
            this.pictureBoxOpenWith.Location = new Point(497, 0);
            this.pictureBoxOpenWith.Margin = new Padding(0);
            this.pictureBoxOpenWith.Name = "pictureBoxOpenWith";
            this.pictureBoxOpenWith.Size = new Size(24, 24);
            this.pictureBoxOpenWith.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxOpenWith.TabIndex = 5;
            // 
            // pictureBoxCopyClip
            // 
            this.pictureBoxCopyClip.Cursor = Cursors.Hand;
            this.pictureBoxCopyClip.Image = Resources.copy_clip_button_icon_22x22;
            this.pictureBoxCopyClip.Location = new Point(552, 0);
            this.pictureBoxCopyClip.Margin = new Padding(0);
            this.pictureBoxCopyClip.Name = "pictureBoxCopyClip";
            this.pictureBoxCopyClip.Size = new Size(24, 24);
            this.pictureBoxCopyClip.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxCopyClip.TabIndex = 7;
            // 
            // pictureBoxSaveAsClip
            // 
            this.pictureBoxSaveAsClip.Cursor = Cursors.Hand;
            this.pictureBoxSaveAsClip.Image = Resources.saveas_button_icon_22x22;
            this.pictureBoxSaveAsClip.Location = new Point(482, 0);
            this.pictureBoxSaveAsClip.Margin = new Padding(0);
            this.pictureBoxSaveAsClip.Name = "pictureBoxSaveAsClip";
            this.pictureBoxSaveAsClip.Size = new Size(24, 24);
            this.pictureBoxSaveAsClip.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxSaveAsClip.TabIndex = 8;
            // 
            // ClipBrowserWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(804, 556);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ClipBrowserWindow";
            this.Padding = new Padding(10);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Clip Viewer";
            this.Shown += new EventHandler(this.ClipViewerWindow_Shown);
            this.Resize += new EventHandler(this.ClipViewerWindow_Resize);
            this.FormClosing += new FormClosingEventHandler(this.ClipBrowserWindow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClipViewer)).EndInit();
            this.panelControlsContainer.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanelToolbar.ResumeLayout(false);
            this.tableLayoutPanelToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZooming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArrowLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxArrowRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenWith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopyClip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveAsClip)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
