/*
 * Shows a list of clips one at a time in a dialog. Each clip gets one viewer: a Scintilla panel
 * when its file path is supported, otherwise a rich text box, web browser or picture box chosen by
 * entry type. The constructor and the public ReinitializeControls copy the caller's list and store
 * an index into it. The arrow buttons, Left/Right keys and MoveNext/MovePrev move that index with
 * wrap-around, then redraw through ClearAllData and InitializeControls. Edit, delete and open-with
 * raise events for the owner, and delete also drops the clip from the local copy. Images zoom from
 * 10% to 200%, with the picture box Tag holding the current percentage.
 */
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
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
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public partial class ClipViewerWindow : Form
    {
        /// <summary>
        /// Private copy of the caller's list, made in InitializeMembers, so removals here never
        /// touch the caller's list.
        /// </summary>
        private List<ClipModel> _clipModels;
        /// <summary>
        /// Position of the shown clip in _clipModels. It is -1 only until InitializeMembers runs
        /// from the constructor.
        /// </summary>
        private int _clipModelIndex = -1;
        /// <summary>
        /// Set from _clipModels[_clipModelIndex] on every InitializeControls. Remove, copy, zoom
        /// and the dashboard read it instead of indexing the list again.
        /// </summary>
        private ClipModel _currentClipModel;
        /// <summary>
        /// Serves as the default zoom percentage, and ClearAllData also uses it as the 100x100
        /// reset size of the picture box.
        /// </summary>
        private const int _defaultPercentages = 100;

        /// <summary>
        /// Raised with the shown clip by the Edit button, after which the window closes; the
        /// subscriber does the actual editing.
        /// </summary>
        public event EventHandler<CustomEventArgs<ClipModel>> EditClip;
        /// <summary>
        /// Raised by the Remove button before the clip is dropped from the local list; deleting the
        /// stored clip is left to the subscriber.
        /// </summary>
        public event EventHandler<CustomEventArgs<ClipModel>> DeleteClip;
        /// <summary>
        /// Raised by the Open With button; unlike edit and copy, the window stays open afterwards.
        /// </summary>
        public event EventHandler<CustomEventArgs<ClipModel>> OpenClipWith;

        /// <summary>
        /// rootFolder is only stored and exposed through RootFolder. The designer controls must
        /// exist before InitializeMembers attaches handlers and adds the Scintilla control.
        /// </summary>
        public ClipViewerWindow(int clipModelIndex, List<ClipModel> clipModels, FolderClipModel rootFolder)
        {
            RootFolder = rootFolder;

            InitializeComponent();
            InitializeMembers(clipModelIndex, clipModels);
            InitializeControls();
            ApplyCurrentLocalization();
        }

        /// <summary>
        /// Keeps the same clip on screen when the owner hands over a new list: the clip is looked
        /// up by IndexOf in the new list. If it is no longer there, the view falls back to the
        /// first clip. InitializeControls indexes the list, so the new list must contain at least
        /// one clip.
        /// </summary>
        public void ReinitializeControls(List<ClipModel> clipModels)
        {
            // Read before InitializeMembers replaces _clipModels, because afterwards the old index
            // would point into the new list.
            var clipModel = _clipModels[_clipModelIndex];

            var index = clipModels.IndexOf(clipModel);
            if (index < 0)
            {
                index = 0;
            }

            ClearAllData();

            InitializeMembers(index, clipModels);
            InitializeControls();
        }

        /// <summary>
        /// Stores the index and a copy of the list. It then attaches the toolbar handlers that the
        /// designer leaves unwired and hosts the Scintilla control. It runs from the constructor
        /// and again from the public ReinitializeControls overload.
        /// </summary>
        private void InitializeMembers(int clipModelIndex, List<ClipModel> clipModels)
        {
            _clipModelIndex = clipModelIndex;
            _clipModels = new List<ClipModel>(clipModels);

            // Fixes the current form size as the smallest size the user can resize to.
            MinimumSize = Size;

            //* Define toolbar events

            pictureBoxEdit.Click += PictureBoxEdit_Click;
            pictureBoxEdit.PreviewKeyDown += PictureBoxEdit_PreviewKeyDown;

            pictureBoxOpenWith.Click += PictureBoxOpenWith_Click;
            pictureBoxOpenWith.PreviewKeyDown += PictureBoxOpenWith_PreviewKeyDown;

            pictureBoxRemove.Click += PictureBoxRemove_Click;
            pictureBoxRemove.PreviewKeyDown += PictureBoxRemove_PreviewKeyDown;

            pictureBoxCopyClip.Click += PictureBoxCopyClip_Click;
            pictureBoxCopyClip.PreviewKeyDown += PictureBoxCopyClip_PreviewKeyDown;

            //* Initialize Scintilla Editor

            panelScintillaViewer.Controls.Add(ScintillaManager.Initialize());
        }

        /// <summary>
        /// Sends the clip at the current index to EditClip subscribers, then closes the viewer.
        /// </summary>
        private void PictureBoxEdit_Click(object sender, EventArgs e)
        {
            EditClip?.Invoke
                (this,
                 new CustomEventArgs<ClipModel>()
                 {
                     EventData = _clipModels[_clipModelIndex]
                 });

            Close();
        }

        /// <summary>
        /// Lets Enter on a focused toolbar icon act as a click. The click handler ignores its
        /// arguments, so passing nulls is enough; the other toolbar PreviewKeyDown handlers work
        /// the same way.
        /// </summary>
        private void PictureBoxEdit_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                PictureBoxEdit_Click(null, null);
            }
        }

        private void PictureBoxOpenWith_Click(object sender, EventArgs e)
        {
            OpenClipWith?.Invoke
                (this,
                 new CustomEventArgs<ClipModel>()
                 {
                     EventData = _clipModels[_clipModelIndex]
                 });
        }

        private void PictureBoxOpenWith_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                PictureBoxOpenWith_Click(null, null);
            }
        }

        /// <summary>
        /// Example: with 3 clips and index 2, removing leaves 2 clips, so the index is clamped to
        /// 1. Removing index 0 keeps index 0, which now shows the former second clip. When the last
        /// clip goes, the window closes instead of redrawing.
        /// </summary>
        private void PictureBoxRemove_Click(object sender, EventArgs e)
        {
            DeleteClip?.Invoke
                (this,
                 new CustomEventArgs<ClipModel>()
                 {
                     EventData = _currentClipModel
                 });

            _clipModels.Remove(_currentClipModel);

            if (ClipModelCount < 1)
            {
                Close();
            }
            else
            {
                if (_clipModelIndex >= ClipModelCount)
                {
                    _clipModelIndex = ClipModelCount - 1;
                }

                // Calls the parameterless overload, which redraws from the same list without
                // copying it or attaching handlers again.
                ReinitializeControls();
            }
        }

        private void PictureBoxRemove_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                PictureBoxRemove_Click(null, null);
            }
        }

        /// <summary>
        /// Puts the shown clip on the clipboard through ClipboardManager, then closes the viewer.
        /// </summary>
        private void PictureBoxCopyClip_Click(object sender, EventArgs e)
        {
            ClipboardManager.SetClipboard(_currentClipModel, false);

            Close();
        }

        private void PictureBoxCopyClip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                PictureBoxCopyClip_Click(null, null);
            }
        }

        /// <summary>
        /// Empties every viewer so that the next InitializeControls starts clean. The rich text
        /// zoom returns to 1, the picture box returns to its designer size, and the dashboard text
        /// is emptied so InitializeTextBoxAdditionalInformation can number its lines from 1 again.
        /// </summary>
        private void ClearAllData()
        {
            ScintillaManager.ClearText(false);

            richTextBoxClipViewer.Clear();
            richTextBoxClipViewer.ZoomFactor = 1f;

            webBrowserClipViewer.DocumentText = null;

            pictureBoxClipViewer.Image = null;
            // The width and height are both the 100 of _defaultPercentages, which matches the
            // 100x100 size set in the designer.
            pictureBoxClipViewer.Size = new Size(_defaultPercentages, _defaultPercentages);

            textBoxDashboardInformation.Text = null;
        }

        #region *** Form/Controls initialization ***

        /// <summary>
        /// Hides every viewer and the image-only zoom controls, then shows exactly one viewer for
        /// the current clip. Afterwards it collapses the dashboard and fills it in. Focus goes to
        /// the dashboard box so that ProcessCmdKey can turn Left/Right into navigation.
        /// </summary>
        private void InitializeControls()
        {
            FormHelper.InitializeFontFamily(this);

            panelScintillaViewer.Visible =
            richTextBoxClipViewer.Visible =
            webBrowserClipViewer.Visible =
            pictureBoxClipViewer.Visible =
            lblZoomPercentages.Visible =
            pictureBoxColorPicker.Visible =
            trackBarZooming.Visible = false;

            _currentClipModel = _clipModels[_clipModelIndex];

            Text = Strings.ClipViewer;

            // PictureBoxArrow_Click and PictureBoxArrow_PreviewKeyDown cast these tags back to
            // Keys to choose the direction.
            pictureBoxArrowLeft.Tag = Keys.Left;
            pictureBoxArrowRight.Tag = Keys.Right;

            // A supported file path takes priority over the entry type, and the entry object is
            // then expected to be a string.
            if (ScintillaManager.IsSupportedFile(_currentClipModel.FilePath))
            {
                ScintillaManager.SetText((string)_currentClipModel.EntryObject, false);

                panelScintillaViewer.Visible = true;
            }
            else
            {
                switch (_currentClipModel.EntryType)
                {
                    case EntryType.Text:
                    case EntryType.UnicodeText:
                    case EntryType.CommaSeparatedValue:
                        {
                            pictureBoxEdit.Enabled = true;
                            pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                            pictureBoxOpenWith.Enabled = true;
                            pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                            richTextBoxClipViewer.Text = (string)_currentClipModel.EntryObject;
                            richTextBoxClipViewer.Visible = true;
                            richTextBoxClipViewer.WordWrap = Settings.Instance.TextEditorWordWrapOption;
                            break;
                        }
                    case EntryType.File:
                        {
                            pictureBoxEdit.Enabled = false;
                            pictureBoxEdit.Image = Resources.edit_button_disabled_icon_22x22;

                            pictureBoxOpenWith.Enabled = false;
                            pictureBoxOpenWith.Image = Resources.openwith_button_disabled_icon_22x22;

                            // File entries carry a string array. Its items are shown one per line,
                            // and that joined text is what the dashboard later counts for Size,
                            // Rows and Characters.
                            var data = (string[])_currentClipModel.EntryObject;

                            richTextBoxClipViewer.Text = string.Join(Environment.NewLine, data);
                            richTextBoxClipViewer.Visible = true;
                            richTextBoxClipViewer.WordWrap = Settings.Instance.TextEditorWordWrapOption;
                            break;
                        }
                    case EntryType.Rtf:
                        {
                            pictureBoxEdit.Enabled = true;
                            pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                            pictureBoxOpenWith.Enabled = true;
                            pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                            richTextBoxClipViewer.Rtf = (string)_currentClipModel.EntryObject;
                            richTextBoxClipViewer.Visible = true;
                            richTextBoxClipViewer.WordWrap = Settings.Instance.RtfEditorWordWrapOption;
                            break;
                        }
                    case EntryType.Html:
                        {
                            pictureBoxEdit.Enabled = true;
                            pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                            pictureBoxOpenWith.Enabled = true;
                            pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                            // The HTML is written into a fresh document opened on about:blank,
                            // instead of being set through DocumentText as the Gdoc case does.
                            var data = string.Copy((string)_currentClipModel.EntryObject);

                            webBrowserClipViewer.Navigate("about:blank");
                            webBrowserClipViewer.Document.OpenNew(false);
                            webBrowserClipViewer.Document.Write(data);
                            webBrowserClipViewer.Refresh();

                            webBrowserClipViewer.Visible = true;
                            break;
                        }
                    case EntryType.Gdoc:
                        {
                            pictureBoxEdit.Enabled = true;
                            pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                            pictureBoxOpenWith.Enabled = true;
                            pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                            // A Gdoc with IsEmpty set is shown as plain text in the rich text box;
                            // otherwise it is rendered as HTML in the browser.
                            if (_currentClipModel.IsEmpty)
                            {
                                richTextBoxClipViewer.Text = (string)_currentClipModel.EntryObject;
                                richTextBoxClipViewer.Visible = true;
                                richTextBoxClipViewer.WordWrap = Settings.Instance.TextEditorWordWrapOption;
                            }
                            else
                            {
                                webBrowserClipViewer.DocumentText = (string)_currentClipModel.EntryObject;

                                webBrowserClipViewer.Visible = true;

                            }
                            break;
                        }
                    case EntryType.Image:
                        {
                            pictureBoxEdit.Enabled = true;
                            pictureBoxEdit.Image = Resources.edit_button_icon_22x22;

                            pictureBoxOpenWith.Enabled = true;
                            pictureBoxOpenWith.Image = Resources.openwith_button_icon_22x22;

                            lblZoomPercentages.Visible =
                            pictureBoxColorPicker.Visible =
                            trackBarZooming.Visible = true;

                            pictureBoxClipViewer.Image = (Image)_currentClipModel.EntryObject;
                            pictureBoxClipViewer.Visible = true;

                            // Starts every image at 100%: the label reads "100%" and the track bar
                            // sits at 10. The Tag is then set so the mouse wheel handler can read
                            // the current zoom.
                            InitializeZoomPercentages(_defaultPercentages);
                            InitializeTrackBarZooming(_defaultPercentages);

                            pictureBoxClipViewer.Tag = _defaultPercentages;
                            InitializePictureBoxClipViewerSize();
                            break;
                        }
                    // Undefined is rejected outright. The exception escapes InitializeControls and
                    // reaches whichever caller started the redraw.
                    case EntryType.Undefined:
                        throw new ArgumentException("clipModel.EntryType");
                }
            }

            // Passing true collapses the dashboard; the link label then offers to show the
            // properties.
            InitializeSplitter(show: true);
            InitializeTextBoxAdditionalInformation(_currentClipModel);

            ActiveControl = textBoxDashboardInformation;
        }

        /// <summary>
        /// Always scales from the original entry image, so repeated zooming loses no quality.
        /// Example: a 400x300 image at 150% becomes a 600x450 bitmap. The percentage goes into the
        /// Tag first, so the label and track bar read the same value.
        /// </summary>
        private void InitializePictureBoxClipViewerSize(int percentages)
        {
            pictureBoxClipViewer.Tag = percentages;

            var zoomPercentage = percentages / 100d;

            var image = (Image)_currentClipModel.EntryObject;

            pictureBoxClipViewer.Image = new Bitmap(image,
                                                    new Size(Convert.ToInt32(image.Width * zoomPercentage),
                                                             Convert.ToInt32(image.Height * zoomPercentage)));

            InitializeZoomPercentages((int)pictureBoxClipViewer.Tag);
            InitializeTrackBarZooming((int)pictureBoxClipViewer.Tag);

            InitializePictureBoxClipViewerSize();
        }

        /// <summary>
        /// Makes the picture box at least as large as the panel's client area, so a small image
        /// stays centred in it. A larger image makes the box grow past the panel, and the panel's
        /// AutoScroll then adds scroll bars. It does nothing while the picture box is hidden or
        /// empty.
        /// </summary>
        private void InitializePictureBoxClipViewerSize()
        {
            if (pictureBoxClipViewer.Image != null && pictureBoxClipViewer.Visible)
            {
                pictureBoxClipViewer.Width = (pictureBoxClipViewer.Image.Width <= panelControlsContainer.ClientRectangle.Width ?
                                             panelControlsContainer.ClientRectangle.Width :
                                             pictureBoxClipViewer.Image.Width);

                pictureBoxClipViewer.Height = (pictureBoxClipViewer.Image.Height <= panelControlsContainer.ClientRectangle.Height ?
                                              panelControlsContainer.ClientRectangle.Height :
                                              pictureBoxClipViewer.Image.Height);
            }
        }

        /// <summary>
        /// At 100% the label shows a plain cursor and the zoom hint. At any other value it shows a
        /// hand cursor and the reset hint, because clicking the label calls ResetZoom.
        /// </summary>
        private void InitializeZoomPercentages(int percentages)
        {
            lblZoomPercentages.Text = percentages.ToString() + "%";

            if (percentages == _defaultPercentages)
            {
                lblZoomPercentages.Cursor = Cursors.Default;

                toolTipZoomPercentageText.SetToolTip(lblZoomPercentages, Strings.ZoomDescription);
            }
            else
            {
                lblZoomPercentages.Cursor = Cursors.Hand;

                toolTipZoomPercentageText.SetToolTip(lblZoomPercentages, Strings.ZoomResetDescription);
            }
        }

        private void ResetZoom()
        {
            InitializeZoomPercentages(_defaultPercentages);
            InitializeTrackBarZooming(_defaultPercentages);

            // The bitmap is rebuilt only when the picture viewer alone is visible; for text and
            // HTML clips only the label and track bar are reset.
            if (!richTextBoxClipViewer.Visible && !webBrowserClipViewer.Visible && pictureBoxClipViewer.Visible)
            {
                pictureBoxClipViewer.Tag = _defaultPercentages;

                // Copies the original image at its native size, which is what 100% means here.
                pictureBoxClipViewer.Image = new Bitmap((Image)_currentClipModel.EntryObject);

                InitializePictureBoxClipViewerSize();
            }
        }

        /// <summary>
        /// The track bar runs from 0 to 20, so the value is the percentage divided by 10: 100%
        /// gives 10 and 200% gives 20. Zoom steps are multiples of 10, so nothing is lost in the
        /// division.
        /// </summary>
        private void InitializeTrackBarZooming(int value)
        {
            trackBarZooming.Value = value / 10;
        }

        /// <summary>
        /// Builds an ordered table of property names and values, then writes it as numbered,
        /// aligned lines. Any exception while doing so is logged and the dashboard link is hidden.
        /// </summary>
        private void InitializeTextBoxAdditionalInformation(ClipModel clipModel)
        {
            try
            {
                var values = new Dictionary<string, string>();

                //* Availability

                values.Add(Strings.Availability, Strings.AvailableOffline);

                //* General

                var hideInformations = clipModel.EntryType == EntryType.File;

                // File entries get no FileInfo, so their dates fall back to the clip's own
                // DateTime and their extension shows "-".
                var file = hideInformations ? null : new FileInfo(clipModel.FilePath);

                values.Add(Strings.Created, hideInformations ? $"{clipModel.DateTime.ToLongDateString()}, {clipModel.DateTime.ToLongTimeString()}" : $"{file.CreationTime.ToLongDateString()}, {file.CreationTime.ToLongTimeString()}");

                values.Add(Strings.Modified, hideInformations ? $"{clipModel.DateTime.ToLongDateString()}, {clipModel.DateTime.ToLongTimeString()}" : $"{file.LastWriteTime.ToLongDateString()}, {file.LastWriteTime.ToLongTimeString()}");

                values.Add(Strings.Accessed, hideInformations ? $"{clipModel.DateTime.ToLongDateString()}, {clipModel.DateTime.ToLongTimeString()}" : $"{file.LastAccessTime.ToLongDateString()}, {file.LastAccessTime.ToLongTimeString()}");

                // Unsaved clips show "-" for their name and path, since the file has no location
                // on disk.
                values.Add(Strings.FileName, (clipModel.Saved ? file.Name : "-"));

                values.Add(Strings.FilePath, (clipModel.Saved ? file.FullName : "-"));

                values.Add(Strings.FolderName, (clipModel.Saved ? FileManager.GetFileName(file.DirectoryName) : "-"));

                values.Add(Strings.FolderPath, (clipModel.Saved ? file.DirectoryName : "-"));

                values.Add(Strings.FileExtension, (hideInformations ? "-" : file.Extension.Replace(".", string.Empty).ToUpper()));

                // For file lists, Size counts the characters of the joined paths shown in the
                // viewer, while TotalSize reports the clip's FileSize in bytes.
                if (clipModel.EntryType == EntryType.File)
                {
                    values.Add(Strings.Size, richTextBoxClipViewer.Text.Length.ToString());
                    values.Add(Strings.TotalSize, FileManager.BytesToString(clipModel.FileSize));
                }
                else
                {
                    // Saved clips report the length of the file on disk; unsaved ones report the
                    // clip's own FileSize.
                    values.Add(Strings.Size, FileManager.BytesToString(clipModel.Saved ? file.Length : clipModel.FileSize));
                }

                //* Content specific

                switch (clipModel.EntryType)
                {
                    case EntryType.Text:
                    case EntryType.UnicodeText:
                    case EntryType.CommaSeparatedValue:
                        {
                            values.Add(Strings.Rows, richTextBoxClipViewer.Lines.Length.ToString());
                            values.Add(Strings.Characters, richTextBoxClipViewer.Text.Length.ToString());

                            values.Add(Strings.ColumnNameType, Strings.TextDocumentText);
                            break;
                        }
                    case EntryType.Rtf:
                        {
                            values.Add(Strings.Rows, richTextBoxClipViewer.Lines.Length.ToString());
                            values.Add(Strings.Characters, richTextBoxClipViewer.Text.Length.ToString());

                            values.Add(Strings.ColumnNameType, Strings.RichTextDocumentText);
                            break;
                        }
                    case EntryType.Html:
                        {
                            // Lines are counted by splitting the raw data on '\n', so n line feeds
                            // give n + 1 rows.
                            values.Add(Strings.Rows, clipModel.Data.Split('\n').Length.ToString());
                            values.Add(Strings.Characters, clipModel.Data.Length.ToString());

                            values.Add(Strings.ColumnNameType, Strings.WebPageText);
                            break;
                        }
                    case EntryType.Gdoc:
                        {
                            if (clipModel.IsEmpty)
                            {
                                values.Add(Strings.Rows, richTextBoxClipViewer.Lines.Length.ToString());
                                values.Add(Strings.Characters, richTextBoxClipViewer.Text.Length.ToString());
                            }
                            else
                            {
                                values.Add(Strings.Rows, clipModel.Data.Split('\n').Length.ToString());
                                values.Add(Strings.Characters, clipModel.Data.Length.ToString());
                            }

                            values.Add(Strings.ColumnNameType, Strings.GoogleDocument);
                            break;
                        }
                    case EntryType.Image:
                        {
                            var image = (Image)clipModel.EntryObject;

                            // Bit depth, dimensions and resolution are all read from the entry
                            // image itself, not from the file on disk.
                            values.Add(Strings.BitDepth, image.PixelFormat.ToUserFriendlyString());
                            values.Add(Strings.Dimensions, image.PhysicalDimension.Width.ToString() + " x " + image.PhysicalDimension.Height.ToString());
                            values.Add(Strings.Height, image.Height.ToString());
                            values.Add(Strings.Width, image.Width.ToString());
                            values.Add(Strings.HorizontalResolution, image.HorizontalResolution.ToString() + " dpi");
                            values.Add(Strings.VerticalResolution, image.VerticalResolution.ToString() + " dpi");

                            values.Add(Strings.ColumnNameType, Strings.Image);
                            break;
                        }
                    case EntryType.File:
                        {
                            values.Add(Strings.Rows, richTextBoxClipViewer.Lines.Length.ToString());
                            values.Add(Strings.Characters, richTextBoxClipViewer.Text.Length.ToString());

                            values.Add(Strings.ColumnNameType, Strings.File);
                            break;
                        }
                }

                //* Initialize values

                var maxLength = (values.Keys.Max(i => i.Length));

                // Each line is numbered from the box's current line count plus one, padded to 3
                // characters. The first line has no leading newline because an empty box reports
                // zero lines. Example: with a longest key of 9 characters, the fifth entry reads
                // "5        Size: 12 KB".
                foreach (var value in values)
                {
                    textBoxDashboardInformation.Text += ((textBoxDashboardInformation.Lines.Length == 0 ? string.Empty : Environment.NewLine) + $"{(textBoxDashboardInformation.Lines.Length + 1).ToString(),-3} {value.Key.PadLeft(maxLength)}: {value.Value}");
                }
            }
            catch (Exception ex)
            {
                Log.Error($"{nameof(ClipViewerWindow)}.{nameof(InitializeTextBoxAdditionalInformation)}() ==> Error: {ex.Message}", ex);

                // A failed dashboard hides the link as well, so the user cannot expand an empty
                // panel.
                linkLabelDashboard.Visible = false;
            }
        }

        /// <summary>
        /// The bool is stored in the link label's Tag. LinkLabelAdditionalInformation_LinkClicked
        /// reads it and flips it, and SplitContainer_Resize reads it again to keep the same state.
        /// </summary>
        private void InitializeSplitter(bool show)
        {
            InitializeSplitterDistance(show);

            InitializeLinkLabel(show);
        }

        private void InitializeSplitterDistance(bool show)
        {
            // Collapsed leaves 28 pixels below the splitter for the 26-pixel toolbar row; expanded
            // leaves 150, which also shows the property box. Example: a height of 536 gives a
            // distance of 508 when collapsed and 386 when expanded.
            splitContainer.SplitterDistance = (show ? splitContainer.Height - 28 : splitContainer.Height - 150);
        }

        private void InitializeLinkLabel(bool show)
        {
            // The stored Tag is the only record of whether the dashboard is collapsed. The label
            // text and arrow then offer the opposite action.
            linkLabelDashboard.Tag = show;
            linkLabelDashboard.Image = (show ? Resources.arrowDown : Resources.arrowUp);
            linkLabelDashboard.Text = $"   {(show ? Strings.ShowProperties : Strings.HideProperties)}";
        }

        #endregion *** Form/Controls initialization ***

        #region *** Miscellaneous ***

        /// <summary>
        /// Each toolbar icon gets its own new ToolTip instance carrying the localized hint.
        /// </summary>
        private void ApplyCurrentLocalization()
        {
            new ToolTip().SetToolTip(pictureBoxColorPicker, Strings.ChangeClipViewerBackground);
            new ToolTip().SetToolTip(pictureBoxArrowLeft, Strings.PreviousClip);
            new ToolTip().SetToolTip(pictureBoxArrowRight, Strings.NextClip);
            new ToolTip().SetToolTip(pictureBoxEdit, Strings.EditClip);
            new ToolTip().SetToolTip(pictureBoxOpenWith, Strings.OpenWith);
            new ToolTip().SetToolTip(pictureBoxRemove, Strings.DeleteClip);
            new ToolTip().SetToolTip(pictureBoxCopyClip, Strings.CopyClip);
        }

        /// <summary>
        /// Moves one step back, wrapping from index 0 to the last clip. With three clips, index 0
        /// becomes 2. With a single clip the index stays put, so the method returns false and no
        /// redraw happens.
        /// </summary>
        private bool InitPreviousClipModelIndex()
        {
            var clipModelIndex = _clipModelIndex;

            int clipModelCount = _clipModels.Count;

            if (clipModelCount > 1)
            {
                _clipModelIndex = (_clipModelIndex - 1 >= 0 ? _clipModelIndex - 1 : clipModelCount - 1);
            }
            return (_clipModelIndex != clipModelIndex);
        }

        /// <summary>
        /// Moves one step forward, wrapping from the last clip to index 0. With three clips, index
        /// 2 becomes 0. The method returns false when only one clip exists.
        /// </summary>
        private bool InitNextClipModelIndex()
        {
            var clipModelIndex = _clipModelIndex;

            int clipModelCount = _clipModels.Count;

            if (clipModelCount > 1)
            {
                _clipModelIndex = (_clipModelIndex + 1 < clipModelCount ? _clipModelIndex + 1 : 0);
            }
            return (_clipModelIndex != clipModelIndex);
        }

        public int ClipModelIndex => _clipModelIndex;

        public int ClipModelCount => _clipModels.Count;

        public FolderClipModel RootFolder { get; private set; }

        public void MoveNext()
        {
            InitClipModelIndex(Keys.Right);
        }

        public void MovePrev()
        {
            InitClipModelIndex(Keys.Left);
        }

        /// <summary>
        /// Only plain Left and Right do anything. Any other key, including Left or Right with a
        /// modifier, falls through unchanged. This matters because ProcessCmdKey passes every key
        /// it sees.
        /// </summary>
        private void InitClipModelIndex(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:

                    if (InitPreviousClipModelIndex())
                    {
                        ReinitializeControls();
                    }
                    break;

                case Keys.Right:

                    if (InitNextClipModelIndex())
                    {
                        ReinitializeControls();
                    }
                    break;
            }
        }

        /// <summary>
        /// Redraws the clip at the current index from the existing list. Unlike the public
        /// overload, it neither copies the list nor attaches handlers again.
        /// </summary>
        private void ReinitializeControls()
        {
            ClearAllData();

            InitializeControls();
        }

        #endregion *** Miscellaneous ***

        #region *** Event Handlers ***

        /// <summary>
        /// Sizes the picture box once the form is shown and the panel has its real client size.
        /// </summary>
        private void ClipViewerWindow_Shown(object sender, EventArgs e)
        {
            InitializePictureBoxClipViewerSize();
        }

        private void ClipViewerWindow_Resize(object sender, EventArgs e)
        {
            InitializePictureBoxClipViewerSize();
        }

        /// <summary>
        /// Toggling the dashboard changes the panel height, so the picture box is sized again
        /// afterwards.
        /// </summary>
        private void LinkLabelAdditionalInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InitializeSplitter(show: !((bool)linkLabelDashboard.Tag));
            InitializePictureBoxClipViewerSize();
        }

        /// <summary>
        /// The splitter is fixed, so after any resize the distance is worked out again from the
        /// stored state to keep the toolbar pinned at the bottom.
        /// </summary>
        private void SplitContainer_Resize(object sender, EventArgs e)
        {
            InitializeSplitterDistance((bool)linkLabelDashboard.Tag);
        }

        private void PictureBoxColorPicker_Click(object sender, EventArgs e)
        {
            // The dialog is placed relative to the icon's screen position, offset up and to the
            // left of it.
            var screenBounds = ((PictureBox)sender).PointToScreen(Point.Empty);

            var colorDialogEx = new ColorDialogEx
                                (new Point(screenBounds.X - 310, screenBounds.Y - 380),
                                            Strings.ChangeClipViewerBackground)
            {
                Color = BackColor
            };

            if (colorDialogEx.ShowDialog(this) == DialogResult.OK)
            {
                // Only the picture box background changes. ClearAllData does not reset it, so the
                // colour stays while moving between clips.
                pictureBoxClipViewer.BackColor = colorDialogEx.Color;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //* When textBoxDashboardInformation have focus the Custom Combo Shortcut can not work,
            //* chaning the models, so needs to handle it manually here

            var control = this.FindFocusedControl();
            // The base call still runs afterwards, so the key is also processed normally.
            if (control is TextBox && control.Name == nameof(textBoxDashboardInformation))
            {
                InitClipModelIndex(keyData);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void PictureBoxArrow_Click(object sender, EventArgs e)
        {
            // The Tag holds Keys.Left or Keys.Right, assigned in InitializeControls.
            InitClipModelIndex((Keys)((Control)sender).Tag);
        }

        private void PictureBoxArrow_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                InitClipModelIndex((Keys)((Control)sender).Tag);
            }
        }

        /// <summary>
        /// Only works with Ctrl held. Each wheel notch changes the zoom by 10 percentage points.
        /// Scrolling down needs a current zoom of at least 20, and scrolling up needs at most 190,
        /// which keeps the zoom within 10–200%. Example: 100 scrolled down becomes 90.
        /// </summary>
        private void PictureBoxClipViewer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                var zoomValue = (int)((PictureBox)sender).Tag;

                if (e.Delta < 0)
                {
                    if (zoomValue >= 20)
                    {
                        InitializePictureBoxClipViewerSize(zoomValue - 10);
                    }
                }
                else
                {
                    if (zoomValue <= 190)
                    {
                        InitializePictureBoxClipViewerSize(zoomValue + 10);
                    }
                }
            }
        }

        private void LblZoomPercentages_Click(object sender, EventArgs e)
        {
            ResetZoom();
        }

        private void trackBarZooming_Scroll(object sender, EventArgs e)
        {
            var trackBar = ((TrackBar)sender);

            var value = trackBar.Value;
            // A track bar value of 0 would mean 0%, so it is ignored; the lowest zoom reachable
            // this way is 10%.
            if (value != 0)
            {
                InitializePictureBoxClipViewerSize(trackBar.Value * 10);
            }
        }

        #endregion *** Event Handlers ***
    }
}
