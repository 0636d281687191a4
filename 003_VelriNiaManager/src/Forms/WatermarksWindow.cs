/*
 * Previews a watermark, either text or an image, drawn over a bitmap passed to the constructor,
 * and lets the user change the type, opacity, position, font and colour, the watermark image and
 * its size, and zoom the preview. Settings are edited on the object returned by
 * WatermarkManager.Watermark.CopyData(). After each change, SettingsAreChanged resets the zoom,
 * redraws through FileManager.CreateWatermarkedImage into _watermarkedImage, and refreshes the
 * tooltips and window title. While several controls are being set from code, the _ignoreChanges
 * flag holds back redraws, and typing is debounced by a thread-pool timer that marshals back to
 * the UI thread. Saving puts the result on the clipboard, writes the edited copy back with
 * WatermarkManager.Watermark.Update, disposes the images and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Components;
using VelriNia.Manager.Core;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Properties;
using VelriNia.Manager.ThumbnailImageViewer;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// The form holds _originalImage, _watermarkedImage, _toolTip and _watermark and releases them
    /// in DisposeResources, which only pictureBoxSave_Click calls; the Dispose override releases
    /// only the designer components.
    /// </summary>
    public class WatermarksWindow : Form
    {
        #region Variables

        /// <summary>
        /// The bitmap handed to the constructor. DrawWaterMark passes it as the source of every
        /// render, so each redraw starts from this image and not from an earlier watermarked
        /// result.
        /// </summary>
        private Bitmap _originalImage;
        /// <summary>
        /// Holds the tooltips for the toolbar buttons and the watermark info tooltip; it is
        /// disposed and set to null in DisposeResources.
        /// </summary>
        private ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// The object returned by WatermarkManager.Watermark.CopyData(). Every control edit is
        /// applied here, and it reaches WatermarkManager.Watermark only when pictureBoxSave_Click
        /// passes it to Update.
        /// </summary>
        private Watermark _watermark;
        /// <summary>
        /// The latest full-size render. Right after DrawWaterMark it is the very object shown in
        /// pictureBoxImageContainer; zooming builds scaled copies from it.
        /// </summary>
        private Bitmap _watermarkedImage;
        /// <summary>
        /// Used both as the default preview zoom and as the Tag of a newly chosen watermark image;
        /// 100 maps to trackbar value 10.
        /// </summary>
        private const int _defaultPercentages = 100;
        /// <summary>
        /// Debounces typing in textBoxWatermarkText. It is created stopped, each TextChanged
        /// re-arms it as a 500 ms one-shot, and its callback runs on a thread-pool thread.
        /// </summary>
        private System.Threading.Timer _textBoxWatermarkTextTimer;
        /// <summary>
        /// Set to true while handlers change several controls from code, so that the events this
        /// raises do not each trigger SettingsAreChanged; the handler then clears it and redraws
        /// once.
        /// </summary>
        private bool _ignoreChanges;

        #endregion

        /// <summary>
        /// The order matters: InitializeMembers must run before InitializeControls and
        /// ApplyCurrentLocalization because both read _watermark. A null image throws
        /// ArgumentNullException before any watermark data is copied.
        /// </summary>
        public WatermarksWindow(Bitmap image)
        {
            InitializeFont();
            InitializeComponent();
            InitializeMembers(image);
            InitializeControls();
            ApplyCurrentLocalization();
        }

        #region Private Methods

        private void InitializeFont()
        {
            // Sets the font size to 11 pixels expressed in points for the current DPI. At 96 DPI
            // this gives 11 * 72 / 96 = 8.25 pt; at 144 DPI it gives 5.5 pt.
            this.Font = new Font(this.Font.Name, 11.0f * 72 / this.CreateGraphics().DpiX, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
        }

        private void InitializeMembers(Bitmap image)
        {
            if (image == null)
                throw new ArgumentNullException(nameof(image));

            // Only the reference is stored. The form disposes this bitmap in DisposeResources, so
            // the caller hands it over.
            _originalImage = image;
            _watermark = WatermarkManager.Watermark.CopyData();
            // Due time and period are both Timeout.Infinite, so the timer never fires until
            // textBoxWatermarkText_TextChanged calls Change.
            _textBoxWatermarkTextTimer = new System.Threading.Timer((c) => UpdateWatermarkText(), null, Timeout.Infinite, Timeout.Infinite);
            // Minimum size is the initial size
            this.MinimumSize = base.Size;
        }

        private void InitializeControls()
        {
            FormHelper.InitializeFontFamily(this);
            // trackbarZooming and pictureBoxImageContainer
            InitializeZoomPercentages(_defaultPercentages);
            InitializeTrackBarZooming(_defaultPercentages);
            // Tag holds the current zoom percent as a boxed int. The mouse-wheel handler and
            // InitializePictureBoxImageContainerSize unbox it with (int), so it must always hold
            // an int.
            pictureBoxImageContainer.Tag = _defaultPercentages;
            // Passing true starts with the toolbar panel collapsed to its first 30-pixel row; see
            // InitializeSplitterDistance.
            InitializeSplitter(true);
            // WatermarkType
            InitializeWatermarkType();
            // ComboboxWatermarkOpacity
            InitComboboxWatermarkOpacity();
            // WatermarklPosition
            InitializeWatermarkPosition();
            // TextBoxWatermarkText
            InitializeTextBoxWatermarkText(true);
            // PictureBoxWatermarkImage
            InitializePictureBoxWatermarkImage();
            // ComboboxWatermarkImageZoom
            InitComboboxWatermarkImageZoom();
            // Draw Watermark
            DrawWaterMark();

            // The preview starts light grey; PictureBoxColorPicker_Click can change it later.
            pictureBoxImageContainer.BackColor = Color.FromArgb(220, 220, 220);
            this.ActiveControl = this.pictureBoxSave;
        }

        /// <summary>
        /// Initializes the PictureBox image size.
        /// </summary>
        private void InitializePictureBoxImageContainerSize(int percentages)
        {
            // The new percent is stored first, because the label, trackbar and container sizing
            // below all read it back from Tag.
            pictureBoxImageContainer.Tag = percentages;
            // For example, 150 becomes 1.5, so an 800x600 render is shown at 1200x900.
            double percent = (double)percentages / 100;
            if (_watermarkedImage != null)
            {
                // Each zoom step scales from the full-size _watermarkedImage and not from the
                // current preview, so repeated steps do not add up loss. Convert.ToInt32 rounds
                // half to even, so a width of 801 at 50% gives 400.
                pictureBoxImageContainer.Image = new Bitmap(_watermarkedImage, new Size(Convert.ToInt32(_watermarkedImage.Width * percent), Convert.ToInt32(_watermarkedImage.Height * percent)));
            }
            // When _watermarkedImage is null, only the label, trackbar and container size are
            // updated, and the preview keeps its old image.
            InitializeZoomPercentages((int)pictureBoxImageContainer.Tag);
            InitializeTrackBarZooming((int)pictureBoxImageContainer.Tag);
            InitializePictureBoxImageContainerSize();
        }

        /// <summary>
        /// Initializes the PictureBox image size.
        /// </summary>
        private void InitializePictureBoxImageContainerSize()
        {
            if (pictureBoxImageContainer.Image != null && pictureBoxImageContainer.Visible)
            {
                // The width is the larger of the image width and the panel's client width, and the
                // height below works the same way. With a 586-pixel panel, a 400-pixel image gives
                // 586, which keeps CenterImage centring it. A 1200-pixel image gives 1200, and the
                // panel's AutoScroll then shows scrollbars.
                pictureBoxImageContainer.Width = pictureBoxImageContainer.Image.Width <= panelControlsContainer.ClientRectangle.Width ? panelControlsContainer.ClientRectangle.Width : pictureBoxImageContainer.Image.Width;
                pictureBoxImageContainer.Height = pictureBoxImageContainer.Image.Height <= panelControlsContainer.ClientRectangle.Height ? panelControlsContainer.ClientRectangle.Height : pictureBoxImageContainer.Image.Height;
            }
        }

        /// <summary>
        /// Initializes the zoom percentages.
        /// </summary>
        /// <param name="percentages">The percentages.</param>
        private void InitializeZoomPercentages(int percentages)
        {
            lblZoomPercentages.Text = percentages + "%";
            // At 100% the label shows a plain cursor and a descriptive tooltip. At any other zoom
            // it shows a hand cursor and a reset tooltip, because LblZoomPercentages_Click calls
            // ResetZoom.
            if (percentages == _defaultPercentages)
            {
                lblZoomPercentages.Cursor = Cursors.Default;
                toolTipZoomPercentageText.SetToolTip(lblZoomPercentages, Strings.ZoomDescription);
                return;
            }
            lblZoomPercentages.Cursor = Cursors.Hand;
            toolTipZoomPercentageText.SetToolTip(lblZoomPercentages, Strings.ZoomResetDescription);
        }

        /// <summary>
        /// Resets the PictureBox image.
        /// </summary>
        private void ResetZoom()
        {
            InitializeZoomPercentages(_defaultPercentages);
            InitializeTrackBarZooming(_defaultPercentages);
            pictureBoxImageContainer.Tag = _defaultPercentages;
            // The preview gets its own full-size copy, so the PictureBoxImageContainerDispose in
            // the DrawWaterMark that follows in SettingsAreChanged disposes this copy and not
            // _watermarkedImage.
            pictureBoxImageContainer.Image = new Bitmap(_watermarkedImage);
            InitializePictureBoxImageContainerSize();
        }

        /// <summary>
        /// Initializes the track bar zooming.
        /// </summary>
        /// <param name="value">The value.</param>
        private void InitializeTrackBarZooming(int value)
        {
            // The trackbar runs from 0 to 20 (Maximum in the designer), one step per 10%. 100%
            // gives 10, 200% gives 20, and integer division turns 155 into 15.
            trackBarZooming.Value = value / 10;
        }

        /// <summary>
        /// Initializes the splitter.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        private void InitializeSplitter(bool show)
        {
            InitializeSplitterDistance(show);
            InitializeLinkLabel(show);
        }

        /// <summary>
        /// Initializes the splitter distance.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        private void InitializeSplitterDistance(bool show)
        {
            // SplitterDistance is measured from the top, so the second panel keeps roughly 28
            // pixels when collapsed (only the toolbar's first row) and 120 when expanded, which
            // shows the group boxes in rows two and three.
            splitContainer.SplitterDistance = show ? splitContainer.Height - 28 : splitContainer.Height - 120;
        }

        /// <summary>
        /// Initializes the link label additional information.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        private void InitializeLinkLabel(bool show)
        {
            // The state is kept in Tag as a bool. LinkLabelAdditionalInformation_LinkClicked and
            // SplitContainer_Resize unbox it with (bool).
            linkLabelDashboard.Tag = show;
            linkLabelDashboard.Image = show ? Resources.arrowDown : Resources.arrowUp;
            // Both branches give Strings.Settings, so only the arrow image differs between the
            // states. The leading spaces leave room for the image, which is aligned MiddleLeft.
            linkLabelDashboard.Text = "   " + (show ? Strings.Settings : Strings.Settings);
        }

        /// <summary>
        /// Applies the current localization.
        /// </summary>
        private void ApplyCurrentLocalization()
        {
            // This is a separate ToolTip from _toolTip, used only for the colour picker.
            var toolTip = new ToolTip();
            toolTip.SetToolTip(pictureBoxColorPicker, Strings.ChangeClipViewerBackground);

            groupBoxWatermark.Text = Strings.Watermark;
            groupBoxWatermarkType.Text = Strings.Type;
            groupBoxWatermarkPosition.Text = Strings.Position;
            groupBoxOpacity.Text = Strings.Opacity;
            _toolTip.SetToolTip(pictureBoxResetSettings, Strings.Reset);
            _toolTip.SetToolTip(pictureBoxSaveImageAs, Strings.SaveAs);
            // The tooltip depends on the current type; the two type handlers reset it whenever the
            // type changes.
            _toolTip.SetToolTip(pictureBoxChangeWatermark, _watermark.WatermarkType == WatermarkType.Text ? Strings.SelectFontAndColor : Strings.SelectWatermarkImage);
            _toolTip.SetToolTip(pictureBoxSave, Strings.CreateNewClip);
            _toolTip.SetToolTip(comboboxWatermarkImageZoom, Strings.WatermarkImageSize);
        }

        /// <summary>
        /// Gets the opacity.
        /// </summary>
        /// <param name="watermarkOpacity">The watermark opacity.</param>
        /// <returns>of the watermark image</returns>
        /// <exception cref="System.ArgumentException">watermarkOpacity</exception>
        private byte GetOpacity(String watermarkOpacity)
        {
            // Maps the opacity combo text to an alpha byte by truncating N * 255 / 100: 50% gives
            // 127.5, truncated to 127, and 90% gives 229. The text must match one of these ten
            // strings exactly; anything else, "0%" included, throws ArgumentException.
            int opacity = 0;
            switch (watermarkOpacity)
            {
                case "100%":
                    opacity = 255;
                    break;
                case "90%":
                    opacity = 229;
                    break;
                case "80%":
                    opacity = 204;
                    break;
                case "70%":
                    opacity = 178;
                    break;
                case "60%":
                    opacity = 153;
                    break;
                case "50%":
                    opacity = 127;
                    break;
                case "40%":
                    opacity = 102;
                    break;
                case "30%":
                    opacity = 76;
                    break;
                case "20%":
                    opacity = 51;
                    break;
                case "10%":
                    opacity = 25;
                    break;
                default:
                    throw new ArgumentException(nameof(watermarkOpacity));
            }
            return (byte)opacity;
        }

        /// <summary>
        /// Gets the opacity as percentage.
        /// </summary>
        /// <param name="watermarkOpacity">The watermark opacity.</param>
        /// <returns>Percentages 0,10,20,30,40.... </returns>
        private int GetOpacityAsPercentage(int watermarkOpacity)
        {
            // Converts alpha to a percentage, rounds it to a whole number, then rounds to the
            // nearest ten with Math.Round's default round-half-to-even. Alpha 127 gives 49.8, then
            // 50, then 5.0, so 50. Alpha 64 gives 25.1, then 25, then 2.5, which rounds to 2, so
            // 20. Alpha 191 gives 74.9, then 75, then 7.5, which rounds to 8, so 80.
            int percentage = (int)System.Math.Round(((int)System.Math.Round(watermarkOpacity / 255.0 * 100, 0) / 10.0)) * 10;
            return percentage;
        }

        /// <summary>
        /// Settingses the are changed.
        /// </summary>
        private void SettingsAreChanged()
        {
            // This keeps programmatic updates from redrawing at every step; the caller redraws
            // once when it is done.
            if (_ignoreChanges)
                return;

            // ResetZoom runs before DrawWaterMark, so the zoom copy it puts in the preview is the
            // image DrawWaterMark disposes. The preview ends at 100% showing the new render.
            ResetZoom();
            DrawWaterMark();
            InitializeWatermarkInformation();
        }

        /// <summary>
        /// Gets the font information.
        /// </summary>
        /// <param name="font">The font.</param>
        /// <param name="color">The color.</param>
        /// <returns></returns>
        private string GetFontInfo(Font font, Color color)
        {
            // For a custom colour, Color.Name returns its ARGB value in hex rather than a colour
            // name.
            return String.Format(Strings.FontInfo, font.Name, font.Size, font.Style.ToString(), color.Name);
        }

        /// <summary>
        /// Gets the watermark information.
        /// </summary>
        /// <param name="imagePath">The image path.</param>
        /// <returns></returns>
        private string GetWatermarkInfo(string imagePath)
        {
            // A null, empty or whitespace-only path means the built-in default watermark image is
            // in use.
            if (!String.IsNullOrWhiteSpace(imagePath))
            {
                return (Strings.FilePath + ": " + imagePath);
            }
            return Strings.DefaultImage;
        }

        /// <summary>
        /// Selects the image.
        /// </summary>
        private void SelectImage()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // The user may pick only formats GDI+ can load, and just one file.
                openFileDialog.Filter = Strings.Images + " ( *.png, *.jpg, *.jpeg, *.jpe, *.jfif, *.gif, *.bmp) | *.png; *.jpg; *.jpeg; *.jpe; *.jfif; *.gif; *.bmp";
                openFileDialog.FilterIndex = 1;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Multiselect = false;
                openFileDialog.Title = System.Windows.Forms.Application.ProductName;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    String filePath = openFileDialog.FileName;
                    // The path is checked again after the dialog returns; a missing file only
                    // shows a warning and leaves the watermark unchanged.
                    if (FileManager.FileExists(filePath))
                    {
                        // Bitmap.FromFile throws on a file that is not a valid image; the catch
                        // below logs that and shows it.
                        Bitmap image = (Bitmap)Bitmap.FromFile(filePath).Clone();
                        // Later code unboxes the watermark image's Tag as an int zoom percent
                        // (InitializePictureBoxWatermarkImage, SetZoom, DrawWaterMark), so a new
                        // image starts at 100.
                        image.Tag = _defaultPercentages;
                        // This changes only the working copy. If the dialog is cancelled nothing
                        // changes here, though pictureBoxChangeWatermark_Click still reloads the
                        // picture box afterwards.
                        _watermark.UpdateImage(image, filePath);
                    }
                    else
                    {
                        InformationManager.ShowMessageBox(Strings.FileDoesNotExist + Environment.NewLine + Strings.FilePath + ": " + filePath, this, MessageBoxIcon.Exclamation, Core.Settings.FullProductName + " - " + Strings.WatermarkImage, MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures inside the try are logged and shown in a message box rather than passed
                // to the caller.
                Log.Error("WatermarkImageWindow.SelectImage(): Error message - " + ex.Message, ex);
                InformationManager.ShowMessageBox(ex.Message, this, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves as image.
        /// </summary>
        private void SaveAsImage()
        {
            try
            {
                // Gives "png", used for both the default extension and the first filter entry.
                var imageFormatPng = ImageFormat.Png.ToString().ToLower();
                // The default file name is a timestamp in which dots separate the hour, minute and
                // second, since colons are not allowed in Windows file names.
                SaveFileDialog saveFileDialog = new SaveFileDialog()
                {
                    Title = Core.Settings.FullProductName,
                    DefaultExt = (imageFormatPng),
                    Filter = $"PNG (*.{imageFormatPng})|*.{imageFormatPng}|JPEG (*.jpg, *.jpeg, *.jpe, *.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|TIFF (*.tif, *.tiff)|*.tif;*.tiff",
                    FileName = DateTime.Now.ToString("yyyy-MM-dd HH'.'mm'.'ss") + " " + System.Windows.Forms.Application.ProductName
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (!String.IsNullOrWhiteSpace(saveFileDialog.FileName))
                    {
                        // The image format comes from the chosen file's extension through
                        // FileManager.
                        ImageFormat imageFormat = FileManager.GetImageFormatByFileName(saveFileDialog.FileName);
                        // Saves whatever the preview shows, which is a scaled copy when the zoom
                        // is not 100%.
                        pictureBoxImageContainer.Image.Save(saveFileDialog.FileName, imageFormat);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("WatermarkImageWindow.SaveAsImage() => Error: " + ex.Message, ex);
                InformationManager.ShowMessageBox(ex.Message, this, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Sets the watermark text font and color.
        /// </summary>
        private void SetWatermarkTextFontAndColor()
        {
            try
            {
                // ShowColor is on, so the dialog returns a colour along with a font built from the
                // stored family, size and style.
                FontDialog fontDialog = new FontDialog() { ShowColor = true, Font = new System.Drawing.Font(_watermark.WatermarkText.Font.FontFamily, _watermark.WatermarkText.Font.Size, _watermark.WatermarkText.Font.Style), Color = _watermark.WatermarkText.Color };
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    // The current text box text goes in together with the new font and colour;
                    // pictureBoxChangeWatermark_Click then restyles the box with
                    // InitializeTextBoxWatermarkText(false).
                    _watermark.UpdateText(textBoxWatermarkText.Text, fontDialog.Font, fontDialog.Color);
                }
            }
            catch (Exception ex)
            {
                Log.Error("WatermarkImageWindow.SetWatermarkTextFontAndColor() => Error: " + ex.Message, ex);
                InformationManager.ShowMessageBox(ex.Message, this, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Gets the watermark position.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">watermarkPosition</exception>
        private WatermarkPosition GetWatermarkPosition()
        {
            WatermarkPosition position;
            // The radio buttons are tested in grid order and the first checked one wins. Corners
            // combine two flags, such as Top | Left. If none is checked, an ArgumentException is
            // thrown.
            if (radioButtonWatermarkPositionTopLeft.Checked)
            {
                position = WatermarkPosition.Top | WatermarkPosition.Left;
            }
            else if (radioButtonWatermarkPositionTop.Checked)
            {
                position = WatermarkPosition.Top;
            }
            else if (radioButtonWatermarkPositionTopRight.Checked)
            {
                position = WatermarkPosition.Top | WatermarkPosition.Right;
            }
            else if (radioButtonWatermarkPositionLeft.Checked)
            {
                position = WatermarkPosition.Left;
            }
            else if (radioButtonWatermarkPositionCenter.Checked)
            {
                position = WatermarkPosition.Center;
            }
            else if (radioButtonWatermarkPositionRight.Checked)
            {
                position = WatermarkPosition.Right;
            }
            else if (radioButtonWatermarkPositionBottomLeft.Checked)
            {
                position = WatermarkPosition.Bottom | WatermarkPosition.Left;
            }
            else if (radioButtonWatermarkPositionBottom.Checked)
            {
                position = WatermarkPosition.Bottom;
            }
            else if (radioButtonWatermarkPositionBottomRight.Checked)
            {
                position = WatermarkPosition.Bottom | WatermarkPosition.Right;
            }
            else
            {
                throw new ArgumentException("watermarkPosition");
            }
            return position;
        }

        /// <summary>
        /// Initializes the text box watermark text.
        /// </summary>
        /// <param name="firstInitialization">if set to <c>true</c> [first initialization].</param>
        private void InitializeTextBoxWatermarkText(bool firstInitialization)
        {
            // The font is cloned so the text box has its own Font instance, separate from the
            // watermark's.
            textBoxWatermarkText.Font = (Font)_watermark.WatermarkText.Font.Clone();
            textBoxWatermarkText.ForeColor = _watermark.WatermarkText.Color;
            // Once the TextChanged handler is attached, assigning a different text arms the 500 ms
            // debounce timer.
            textBoxWatermarkText.Text = _watermark.WatermarkText.Text;
            // The handler is attached only on the true path, so a call with false does not add
            // another subscription.
            if (firstInitialization)
            {
                textBoxWatermarkText.TextChanged += textBoxWatermarkText_TextChanged;
            }
        }

        /// <summary>
        /// Initializes the picture box watermark image.
        /// </summary>
        private void InitializePictureBoxWatermarkImage()
        {
            // The previous bitmap is disposed before a new one is assigned, so its GDI+ resources
            // are freed.
            if (pictureBoxWatermarkImage.Image != null)
            {
                pictureBoxWatermarkImage.Image.Dispose();
                pictureBoxWatermarkImage.Image = null;
            }
            // The picture box gets a clone and never holds the watermark's own bitmap.
            pictureBoxWatermarkImage.Image = (Bitmap)_watermark.WatermarkImage.Image.Clone();
            // The Tag is copied by hand as an int. This throws if the watermark image's Tag does
            // not hold an int zoom percent.
            pictureBoxWatermarkImage.Image.Tag = (int)_watermark.WatermarkImage.Image.Tag;
        }

        /// <summary>
        /// Initializes the watermark information.
        /// </summary>
        private void InitializeWatermarkInformation()
        {
            String toolTipInfo = String.Empty;
            // The tooltip goes on whichever watermark control the current type shows, and the
            // window title names the type. Any other type throws.
            switch (_watermark.WatermarkType)
            {
                case WatermarkType.Text:
                    toolTipInfo = GetFontInfo(_watermark.WatermarkText.Font, _watermark.WatermarkText.Color);
                    _toolTip.SetToolTip(textBoxWatermarkText, toolTipInfo);
                    Text = System.Windows.Forms.Application.ProductName + " " + Strings.Watermark + " - " + Strings.Text;
                    break;
                case WatermarkType.Image:
                    toolTipInfo = GetWatermarkInfo(_watermark.WatermarkImage.ImagePath);
                    _toolTip.SetToolTip(pictureBoxWatermarkImage, toolTipInfo);
                    Text = System.Windows.Forms.Application.ProductName + " " + Strings.Watermark + " - " + Strings.Image;
                    break;
                default:
                    throw new ArgumentException("_watermark.WatermarkType");
            }
        }

        /// <summary>
        /// Initializes the type of the watermark.
        /// </summary>
        /// <exception cref="System.ArgumentException">_watermark.WatermarkType</exception>
        private void InitializeWatermarkType()
        {
            // This sets Checked from code without running the type handlers, because the designer
            // wires those handlers to the radio buttons' Click event and not to CheckedChanged.
            switch (_watermark.WatermarkType)
            {
                case WatermarkType.Text:
                    radioButtonWatermarkTypeText.Checked = true;
                    textBoxWatermarkText.Visible = true;
                    pictureBoxWatermarkImage.Visible = false;
                    break;
                case WatermarkType.Image:
                    radioButtonWatermarkTypeImage.Checked = true;
                    textBoxWatermarkText.Visible = false;
                    pictureBoxWatermarkImage.Visible = true;
                    break;
                default:
                    throw new ArgumentException("_watermark.WatermarkType");
            }
        }

        /// <summary>
        /// Inits the combobox watermark opacity.
        /// </summary>
        private void InitComboboxWatermarkOpacity()
        {
            // DropDownList limits the text to the listed items, and GetOpacity depends on that to
            // recognise every selection.
            comboboxWatermarkOpacity.DropDownStyle = ComboBoxStyle.DropDownList;
            // The items are KeyValuePair<int, string> entries, percent and label, which SetOpacity
            // relies on when it searches with an equal pair.
            comboboxWatermarkOpacity.DataSource = new BindingSource(_watermark.OpacityValues, null);
            comboboxWatermarkOpacity.DisplayMember = "Value";
            comboboxWatermarkOpacity.ValueMember = "Key";
            // The initial selection is made before SelectedIndexChanged is subscribed, so setting
            // up the combo does not trigger a redraw.
            SetOpacity();
            comboboxWatermarkOpacity.SelectedIndexChanged += comboboxWatermarkOpacity_SelectedIndexChanged;
            comboboxWatermarkOpacity.MouseWheel += comboboxWatermarkOpacity_MouseWheel;
        }

        /// <summary>
        /// Sets the opacity.
        /// </summary>
        /// <exception cref="System.ArgumentException">_watermark.WatermarkType</exception>
        private void SetOpacity()
        {
            int opacity = -1;
            switch (_watermark.WatermarkType)
            {
                case WatermarkType.Text:
                    opacity = _watermark.WatermarkText.Opacity;
                    break;
                case WatermarkType.Image:
                    opacity = _watermark.WatermarkImage.Opacity;
                    break;
                default:
                    throw new ArgumentException("_watermark.WatermarkType");
            }
            // The stored alpha for the active type is turned into a pair such as (50, "50%").
            // IndexOf matches on both key and label, and when nothing matches, the first item is
            // selected. Once the handler is attached, this selection raises SelectedIndexChanged,
            // which writes the opacity back.
            int percentage = GetOpacityAsPercentage(opacity);
            KeyValuePair<int, String> watermarkOpacityValue = new KeyValuePair<int, string>(percentage, percentage + "%");
            int index = comboboxWatermarkOpacity.Items.IndexOf(watermarkOpacityValue);
            comboboxWatermarkOpacity.SelectedItem = comboboxWatermarkOpacity.Items[index == -1 ? 0 : index];
        }

        /// <summary>
        /// Inits the combobox watermark value.
        /// </summary>
        private void InitComboboxWatermarkImageZoom()
        {
            comboboxWatermarkImageZoom.DropDownStyle = ComboBoxStyle.DropDownList;
            comboboxWatermarkImageZoom.DataSource = new BindingSource(_watermark.PercentageValues, null);
            comboboxWatermarkImageZoom.DisplayMember = "Value";
            comboboxWatermarkImageZoom.ValueMember = "Key";
            SetZoom();
            comboboxWatermarkImageZoom.SelectedIndexChanged += comboboxWatermarkImageZoom_SelectedIndexChanged;
            comboboxWatermarkImageZoom.MouseWheel += comboboxWatermarkImageZoom_MouseWheel;
            // The image-size combo is shown only for image watermarks; UpdateWatermarkType keeps
            // this in step later.
            comboboxWatermarkImageZoom.Visible = _watermark.WatermarkType == WatermarkType.Image;
        }

        /// <summary>
        /// Sets the zoom.
        /// </summary>
        private void SetZoom()
        {
            // Reads the size percent from the Tag of the picture box's image, so a Tag of 50
            // selects (50, "50%"), or the first item when there is no match.
            int zoomInPercentages = (int)pictureBoxWatermarkImage.Image.Tag;
            KeyValuePair<int, String> watermarkSize = new KeyValuePair<int, string>(zoomInPercentages, zoomInPercentages + "%");
            int otemIndex = comboboxWatermarkImageZoom.Items.IndexOf(watermarkSize);
            comboboxWatermarkImageZoom.SelectedItem = comboboxWatermarkImageZoom.Items[otemIndex == -1 ? 0 : otemIndex];
        }

        /// <summary>
        /// Initializes the watermark position.
        /// </summary>
        private void InitializeWatermarkPosition()
        {
            // The button for the stored position is checked before the nine buttons share one
            // CheckedChanged handler, so this first check does not redraw.
            SetPosition();
            radioButtonWatermarkPositionTopLeft.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
            radioButtonWatermarkPositionTop.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
            radioButtonWatermarkPositionTopRight.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
            radioButtonWatermarkPositionLeft.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
            radioButtonWatermarkPositionCenter.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
            radioButtonWatermarkPositionRight.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
            radioButtonWatermarkPositionBottomLeft.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
            radioButtonWatermarkPositionBottom.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
            radioButtonWatermarkPositionBottomRight.CheckedChanged += radioButtonWatermarkTextPosition_CheckedChanged;
        }

        /// <summary>
        /// Sets the position.
        /// </summary>
        private void SetPosition()
        {
            WatermarkPosition watermarkPosition;
            // Text and image watermarks each keep their own position, so the value is read for the
            // active type.
            switch (_watermark.WatermarkType)
            {
                case WatermarkType.Text:
                    watermarkPosition = _watermark.WatermarkText.Position;
                    break;
                case WatermarkType.Image:
                    watermarkPosition = _watermark.WatermarkImage.Position;
                    break;
                default:
                    throw new ArgumentException("watermarkType");
            }

            // Only the nine combinations matching the radio grid are accepted; any other value
            // throws. Setting Checked unchecks the sibling in the same GroupBox, and with handlers
            // attached, both raise CheckedChanged.
            switch (watermarkPosition)
            {
                case WatermarkPosition.Top | WatermarkPosition.Left:
                    radioButtonWatermarkPositionTopLeft.Checked = true;
                    break;
                case WatermarkPosition.Top:
                    radioButtonWatermarkPositionTop.Checked = true;
                    break;
                case WatermarkPosition.Top | WatermarkPosition.Right:
                    radioButtonWatermarkPositionTopRight.Checked = true;
                    break;
                case WatermarkPosition.Left:
                    radioButtonWatermarkPositionLeft.Checked = true;
                    break;
                case WatermarkPosition.Center:
                    radioButtonWatermarkPositionCenter.Checked = true;
                    break;
                case WatermarkPosition.Right:
                    radioButtonWatermarkPositionRight.Checked = true;
                    break;
                case WatermarkPosition.Bottom | WatermarkPosition.Left:
                    radioButtonWatermarkPositionBottomLeft.Checked = true;
                    break;
                case WatermarkPosition.Bottom:
                    radioButtonWatermarkPositionBottom.Checked = true;
                    break;
                case WatermarkPosition.Bottom | WatermarkPosition.Right:
                    radioButtonWatermarkPositionBottomRight.Checked = true;
                    break;
                default:
                    throw new ArgumentException(nameof(watermarkPosition));
            }
        }

        /// <summary>
        /// Draws the water mark.
        /// </summary>
        private void DrawWaterMark()
        {
            switch (_watermark.WatermarkType)
            {
                case WatermarkType.Text:
                    // A new Font is built from the stored family, size and style for rendering.
                    Font textBoxWatermarkTextFont = new System.Drawing.Font(_watermark.WatermarkText.Font.FontFamily, _watermark.WatermarkText.Font.Size, _watermark.WatermarkText.Font.Style);
                    Color textBoxWatermarkTextFontColor = _watermark.WatermarkText.Color;
                    // The text comes from the text box and not from _watermark.WatermarkText.Text,
                    // so text whose debounce has not yet fired still renders.
                    _watermarkedImage = FileManager.CreateWatermarkedImage(_originalImage, textBoxWatermarkText.Text, textBoxWatermarkTextFont, textBoxWatermarkTextFontColor, _watermark.WatermarkText.Position, _watermark.WatermarkText.Opacity);
                    break;
                case WatermarkType.Image:
                    // The watermark bitmap is scaled by the percent held in the picture box
                    // image's Tag before it is drawn.
                    Bitmap resizedWatermarkImage = FileManager.ResizeImage((Bitmap)pictureBoxWatermarkImage.Image, (int)pictureBoxWatermarkImage.Image.Tag);
                    _watermarkedImage = FileManager.CreateWatermarkedImage(_originalImage, resizedWatermarkImage, _watermark.WatermarkImage.Position, _watermark.WatermarkImage.Opacity);
                    break;
                default:
                    throw new ArgumentException("_watermark.WatermarkType");
            }
            // The current preview image is disposed before the new render is assigned. Afterwards
            // the preview and _watermarkedImage are the same object, until the next ResetZoom or
            // zoom change replaces the preview.
            PictureBoxImageContainerDispose();
            pictureBoxImageContainer.Image = _watermarkedImage;
        }

        /// <summary>
        /// Sets the watermark text.
        /// </summary>
        private void UpdateWatermarkText()
        {
            // The timer callback arrives on a thread-pool thread. Invoke reruns this method
            // synchronously on the UI thread, and the worker call then returns without touching
            // the controls.
            if (InvokeRequired)
            {
                Invoke(new Action(UpdateWatermarkText));
                return;
            }
            // The debounced text is stored before the redraw.
            _watermark.UpdateText(textBoxWatermarkText.Text);
            SettingsAreChanged();
        }

        /// <summary>
        /// Pictures the box image container dispose.
        /// </summary>
        private void PictureBoxImageContainerDispose()
        {
            if (pictureBoxImageContainer.Image != null)
            {
                // If the preview currently is _watermarkedImage, this disposes that bitmap as
                // well.
                pictureBoxImageContainer.Image.Dispose();
                pictureBoxImageContainer.Image = null;
            }
        }

        /// <summary>
        /// Updates the type of the watermark.
        /// </summary>
        /// <param name="watermarkType">Type of the watermark.</param>
        private void UpdateWatermarkType(WatermarkType watermarkType)
        {
            _watermark.UpdateWatermarkType(watermarkType);
            // The image-size combo follows the type so it only shows for image watermarks.
            comboboxWatermarkImageZoom.Visible = watermarkType == WatermarkType.Image;
        }

        /// <summary>
        /// Handles the Shown event of the WatermarksWindow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void WatermarksWindow_Shown(object sender, EventArgs e)
        {
            // Container sizing runs again once the panel has its final size on screen.
            InitializePictureBoxImageContainerSize();
        }

        /// <summary>
        /// Handles the Resize event of the WatermarksWindow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void WatermarksWindow_Resize(object sender, EventArgs e)
        {
            // Resizing the window changes the panel's client area, so the container's minimum size
            // is worked out again.
            InitializePictureBoxImageContainerSize();
        }

        /// <summary>
        /// Handles the LinkClicked event of the LinkLabelAdditionalInformation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void LinkLabelAdditionalInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This flips the collapsed or expanded state kept in the link label's Tag.
            InitializeSplitter(!(bool)linkLabelDashboard.Tag);
            // The preview panel's height changed, so the container is sized again.
            InitializePictureBoxImageContainerSize();
        }

        /// <summary>
        /// Handles the Resize event of the SplitContainer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SplitContainer_Resize(object sender, EventArgs e)
        {
            // The distance is applied again so the toolbar panel keeps its height of about 28 or
            // 120 pixels when the window is resized.
            InitializeSplitterDistance((bool)linkLabelDashboard.Tag);
        }

        /// <summary>
        /// Handles the Click event of the PictureBoxColorPicker control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void PictureBoxColorPicker_Click(object sender, EventArgs e)
        {
            // The colour dialog opens 310 pixels to the left of and 380 pixels above the picker
            // icon's screen position.
            var wPoint = ((PictureBox)sender).PointToScreen(Point.Empty);
            var colorDialog = new ColorDialogEx(new Point(wPoint.X - 310, wPoint.Y - 380), Strings.ChangeClipViewerBackground)
            {
                Color = BackColor
            };
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Only the preview's background changes; the watermarked image itself is
                // unaffected.
                pictureBoxImageContainer.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Handles the MouseWheel event of the pictureBoxImageContainer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void PictureBoxImageContainer_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel zooms only while Ctrl is held.
            if (Control.ModifierKeys.HasFlag(Keys.Control))
            {
                int percentages = (int)pictureBoxImageContainer.Tag;
                if (e.Delta < 0)
                {
                    // The zoom steps down by 10 only from 20 or more, so the lowest is 10%. Going
                    // up requires 190 or less, so the highest is 200%, which matches the
                    // trackbar's maximum of 20. For example, 100% scrolled down becomes 90%.
                    if (percentages >= 20)
                    {
                        InitializePictureBoxImageContainerSize(percentages - 10);
                    }
                }
                else
                {
                    if (percentages <= 190)
                    {
                        InitializePictureBoxImageContainerSize(percentages + 10);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the lblZoomPercentages control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void LblZoomPercentages_Click(object sender, EventArgs e)
        {
            // This resets the zoom even when it is already 100%.
            ResetZoom();
        }

        /// <summary>
        /// Handles the Scroll event of the trackBarZooming control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void trackBarZooming_Scroll(object sender, EventArgs e)
        {
            int trackBarValue = ((TrackBar)sender).Value;
            // Trackbar value 0 is ignored, so 0% is never applied; a value of 7 gives 70%.
            if (trackBarValue != 0)
            {
                InitializePictureBoxImageContainerSize(trackBarValue * 10);
            }
        }

        /// <summary>
        /// Handles the Click event of the pictureBoxSaveImageAs control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void pictureBoxSaveImageAs_Click(object sender, EventArgs e)
        {
            SaveAsImage();
        }

        /// <summary>
        /// Handles the Click event of the pictureBoxResetSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void pictureBoxResetSettings_Click(object sender, EventArgs e)
        {
            // The flag stops the SetOpacity and SetPosition calls below from each redrawing.
            // Because SettingsAreChanged is skipped, the zoom controls are reset here by hand and
            // DrawWaterMark is called once at the end.
            _ignoreChanges = true;
            // ResetData acts on the working copy; nothing reaches WatermarkManager.Watermark
            // unless the user saves afterwards.
            _watermark.ResetData();
            InitializeZoomPercentages(_defaultPercentages);
            InitializeTrackBarZooming(_defaultPercentages);
            pictureBoxImageContainer.Tag = _defaultPercentages;
            InitializeWatermarkInformation();
            SetOpacity();
            SetPosition();
            switch (_watermark.WatermarkType)
            {
                case WatermarkType.Text:
                    InitializeTextBoxWatermarkText(true);
                    break;
                case WatermarkType.Image:
                    InitializePictureBoxWatermarkImage();
                    SetZoom();
                    break;
                default:
                    throw new ArgumentException("_watermark.WatermarkType");
            }
            DrawWaterMark();
            _ignoreChanges = false;
        }

        /// <summary>
        /// Handles the Click event of the pictureBoxSave control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void pictureBoxSave_Click(object sender, EventArgs e)
        {
            // The clipboard is set first, because the container image may be the same object as
            // _watermarkedImage, and both are disposed on the next lines.
            ClipboardManager.SetVelriNiaScreenshot(_watermarkedImage);
            // The working copy is written back to the shared watermark before DisposeResources
            // disposes it.
            WatermarkManager.Watermark.Update(_watermark);
            PictureBoxImageContainerDispose();
            DisposeResources();
            Close();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboboxWatermarkOpacity control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboboxWatermarkOpacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on DropDownList having restricted Text to one of GetOpacity's ten strings.
            byte opacity = GetOpacity(comboboxWatermarkOpacity.Text);
            _watermark.UpdateOpacity(opacity);
            SettingsAreChanged();
        }

        /// <summary>
        /// Handles the MouseWheel event of the comboboxWatermarkOpacity control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void comboboxWatermarkOpacity_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the comboboxWatermarkImageZoom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void comboboxWatermarkImageZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the pair's int key, because ValueMember is "Key".
            int percentages = (int)comboboxWatermarkImageZoom.SelectedValue;
            // Stored in the Tag because DrawWaterMark reads the resize percent from there.
            pictureBoxWatermarkImage.Image.Tag = percentages;
            _watermark.UpdateImageSizeInPercent(percentages);
            SettingsAreChanged();
        }

        /// <summary>
        /// Handles the MouseWheel event of the comboboxWatermarkImageZoom control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void comboboxWatermarkImageZoom_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonWatermarkTextPosition control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void radioButtonWatermarkTextPosition_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button being unchecked and the one being checked;
            // only the checked one updates the position, so the change is applied once.
            if (((RadioButton)sender).Checked)
            {
                WatermarkPosition position = GetWatermarkPosition();
                _watermark.UpdatePosition(position);
                SettingsAreChanged();
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the textBoxWatermarkText control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void textBoxWatermarkText_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke pushes the one-shot timer back to 500 ms, so typing "abc" quickly
            // causes one redraw after the last pause.
            _textBoxWatermarkTextTimer.Change(500, Timeout.Infinite);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonWatermarkType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void radioButtonWatermarkTypeText_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is wired to Click, so it runs when the user clicks the button. The flag
            // holds back the redraws that SetOpacity and SetPosition would otherwise cause while
            // the controls are brought in line.
            _ignoreChanges = true;
            textBoxWatermarkText.Visible = ((RadioButton)sender).Checked;
            pictureBoxWatermarkImage.Visible = !textBoxWatermarkText.Visible;
            // The type must change first, because SetOpacity, SetPosition and
            // InitializeWatermarkInformation read the current type from _watermark.
            UpdateWatermarkType(WatermarkType.Text);
            SetOpacity();
            SetPosition();
            InitializeWatermarkInformation();
            _toolTip.SetToolTip(pictureBoxChangeWatermark, Strings.SelectFontAndColor);
            _ignoreChanges = false;
            // The flag is cleared before this call so it redraws once.
            SettingsAreChanged();
        }

        /// <summary>
        /// Handles the CheckedChanged event of the radioButtonWatermarkTypeImage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void radioButtonWatermarkTypeImage_CheckedChanged(object sender, EventArgs e)
        {
            // This mirrors the text handler. It is wired to Click, holds back redraws during the
            // sync, and redraws once when done.
            _ignoreChanges = true;
            pictureBoxWatermarkImage.Visible = ((RadioButton)sender).Checked;
            textBoxWatermarkText.Visible = !pictureBoxWatermarkImage.Visible;
            UpdateWatermarkType(WatermarkType.Image);
            SetOpacity();
            SetPosition();
            InitializeWatermarkInformation();
            _toolTip.SetToolTip(pictureBoxChangeWatermark, Strings.SelectWatermarkImage);
            _ignoreChanges = false;
            SettingsAreChanged();
        }

        /// <summary>
        /// Handles the DoubleClick event of the pictureBoxWatermarkImage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void pictureBoxWatermarkImage_DoubleClick(object sender, EventArgs e)
        {
            // The preview shows a copy of the full watermark picture, not the image resized by its
            // Tag percent.
            String title = GetWatermarkInfo(_watermark.WatermarkImage.ImagePath);
            var imagePreview = new ImagePreview();
            imagePreview.SetImage(title, new Bitmap(((PictureBox)sender).Image));
            imagePreview.ShowDialog();
        }

        /// <summary>
        /// Handles the Click event of the pictureBoxChangeWatermark control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        /// <exception cref="System.ArgumentException">_watermark.WatermarkType</exception>
        private void pictureBoxChangeWatermark_Click(object sender, EventArgs e)
        {
            switch (_watermark.WatermarkType)
            {
                case WatermarkType.Text:
                    SetWatermarkTextFontAndColor();
                    // Passing false restyles the text box without subscribing TextChanged again.
                    InitializeTextBoxWatermarkText(false);
                    break;
                case WatermarkType.Image:
                    SelectImage();
                    // The picture box and size combo are reloaded even when the file dialog was
                    // cancelled, which leaves them at their current values.
                    InitializePictureBoxWatermarkImage();
                    SetZoom();
                    break;
                default:
                    throw new ArgumentException("_watermark.WatermarkType");
            }
            InitializeWatermarkInformation();
            // Redraws with the new font, colour or image and resets the zoom.
            SettingsAreChanged();
        }

        /// <summary>
        /// Disposes the resources.
        /// </summary>
        private void DisposeResources()
        {
            // Each field is disposed and set to null. _watermark is the working copy, disposed
            // after pictureBoxSave_Click has passed it to WatermarkManager.Watermark.Update.
            if (_originalImage != null)
            {
                _originalImage.Dispose();
                _originalImage = null;
            }
            if (_watermarkedImage != null)
            {
                _watermarkedImage.Dispose();
                _watermarkedImage = null;
            }
            if (_toolTip != null)
            {
                _toolTip.Dispose();
                _toolTip = null;
            }
            if (_watermark != null)
            {
                _watermark.Dispose();
                _watermark = null;
            }
        }

        #endregion

        #region Inherited Methods

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components are released here; the images, _toolTip and
            // _watermark are released only in DisposeResources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Sits inside the auto-scrolling panelControlsContainer, so sizing it larger than that
        /// panel produces scrollbars.
        /// </summary>
        private PictureBox pictureBoxImageContainer;
        /// <summary>
        /// Owns toolTipZoomPercentageText and is disposed in the Dispose override.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panelControlsContainer;
        private SplitContainer splitContainer;
        /// <summary>
        /// Its Tag holds the bool collapsed or expanded state read by the splitter code.
        /// </summary>
        private LinkLabel linkLabelDashboard;
        private PictureBox pictureBoxColorPicker;
        private TableLayoutPanel tableLayoutPanelToolbar;
        private Label lblZoomPercentages;
        private ToolTip toolTipZoomPercentageText;
        /// <summary>
        /// Range 0 to 20, where each unit stands for 10% zoom.
        /// </summary>
        private TrackBar trackBarZooming;
        private GroupBox groupBoxWatermark;
        /// <summary>
        /// Shares its slot in groupBoxWatermark with textBoxWatermarkText; only the one matching
        /// the watermark type is visible.
        /// </summary>
        private PictureBox pictureBoxWatermarkImage;
        private TextBox textBoxWatermarkText;
        private GroupBox groupBoxOpacity;
        private ComboBox comboboxWatermarkOpacity;
        private ComboBox comboboxWatermarkImageZoom;
        private GroupBox groupBoxWatermarkType;
        private RadioButton radioButtonWatermarkTypeImage;
        private RadioButton radioButtonWatermarkTypeText;
        private GroupBox groupBoxWatermarkPosition;
        private RadioButton radioButtonWatermarkPositionBottomRight;
        private RadioButton radioButtonWatermarkPositionBottom;
        private RadioButton radioButtonWatermarkPositionBottomLeft;
        private RadioButton radioButtonWatermarkPositionRight;
        private RadioButton radioButtonWatermarkPositionCenter;
        private RadioButton radioButtonWatermarkPositionLeft;
        private RadioButton radioButtonWatermarkPositionTopRight;
        private RadioButton radioButtonWatermarkPositionTop;
        private RadioButton radioButtonWatermarkPositionTopLeft;
        private PictureBox pictureBoxResetSettings;
        private PictureBox pictureBoxSaveImageAs;
        private PictureBox pictureBoxSave;
        private PictureBox pictureBoxChangeWatermark;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxImageContainer = new System.Windows.Forms.PictureBox();
            this.panelControlsContainer = new System.Windows.Forms.Panel();
            this.groupBoxWatermarkPosition = new System.Windows.Forms.GroupBox();
            this.radioButtonWatermarkPositionBottomRight = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkPositionBottom = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkPositionBottomLeft = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkPositionRight = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkPositionCenter = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkPositionLeft = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkPositionTopRight = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkPositionTop = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkPositionTopLeft = new System.Windows.Forms.RadioButton();
            this.groupBoxOpacity = new System.Windows.Forms.GroupBox();
            this.comboboxWatermarkOpacity = new System.Windows.Forms.ComboBox();
            this.comboboxWatermarkImageZoom = new System.Windows.Forms.ComboBox();
            this.groupBoxWatermarkType = new System.Windows.Forms.GroupBox();
            this.radioButtonWatermarkTypeImage = new System.Windows.Forms.RadioButton();
            this.radioButtonWatermarkTypeText = new System.Windows.Forms.RadioButton();
            this.groupBoxWatermark = new System.Windows.Forms.GroupBox();
            this.textBoxWatermarkText = new System.Windows.Forms.TextBox();
            this.pictureBoxWatermarkImage = new System.Windows.Forms.PictureBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxChangeWatermark = new System.Windows.Forms.PictureBox();
            this.pictureBoxSave = new System.Windows.Forms.PictureBox();
            this.pictureBoxSaveImageAs = new System.Windows.Forms.PictureBox();
            this.pictureBoxColorPicker = new System.Windows.Forms.PictureBox();
            this.linkLabelDashboard = new System.Windows.Forms.LinkLabel();
            this.lblZoomPercentages = new System.Windows.Forms.Label();
            this.trackBarZooming = new System.Windows.Forms.TrackBar();
            this.pictureBoxResetSettings = new System.Windows.Forms.PictureBox();
            this.toolTipZoomPercentageText = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageContainer)).BeginInit();
            this.panelControlsContainer.SuspendLayout();
            this.groupBoxWatermarkPosition.SuspendLayout();
            this.groupBoxOpacity.SuspendLayout();
            this.groupBoxWatermarkType.SuspendLayout();
            this.groupBoxWatermark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWatermarkImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanelToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChangeWatermark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveImageAs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorPicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZooming)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResetSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxImageContainer
            // 
            this.pictureBoxImageContainer.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxImageContainer.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxImageContainer.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxImageContainer.Name = "pictureBoxImageContainer";
            this.pictureBoxImageContainer.Size = new System.Drawing.Size(75, 81);
            this.pictureBoxImageContainer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxImageContainer.TabIndex = 0;
            this.pictureBoxImageContainer.TabStop = false;
            this.pictureBoxImageContainer.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PictureBoxImageContainer_MouseWheel);
            // 
            // panelControlsContainer
            // 
            this.panelControlsContainer.AutoScroll = true;
            this.panelControlsContainer.BackColor = System.Drawing.SystemColors.Window;
            this.panelControlsContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelControlsContainer.Controls.Add(this.pictureBoxImageContainer);
            this.panelControlsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlsContainer.Location = new System.Drawing.Point(0, 0);
            this.panelControlsContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelControlsContainer.Name = "panelControlsContainer";
            this.panelControlsContainer.Size = new System.Drawing.Size(586, 324);
            this.panelControlsContainer.TabIndex = 0;
            // 
            // groupBoxWatermarkPosition
            // 
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionBottomRight);
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionBottom);
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionBottomLeft);
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionRight);
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionCenter);
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionLeft);
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionTopRight);
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionTop);
            this.groupBoxWatermarkPosition.Controls.Add(this.radioButtonWatermarkPositionTopLeft);
            this.groupBoxWatermarkPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWatermarkPosition.Location = new System.Drawing.Point(333, 30);
            this.groupBoxWatermarkPosition.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.groupBoxWatermarkPosition.Name = "groupBoxWatermarkPosition";
            this.tableLayoutPanelToolbar.SetRowSpan(this.groupBoxWatermarkPosition, 2);
            this.groupBoxWatermarkPosition.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxWatermarkPosition.Size = new System.Drawing.Size(69, 89);
            this.groupBoxWatermarkPosition.TabIndex = 12;
            this.groupBoxWatermarkPosition.TabStop = false;
            this.groupBoxWatermarkPosition.Text = "Position";
            // 
            // radioButtonWatermarkPositionBottomRight
            // 
            this.radioButtonWatermarkPositionBottomRight.AutoSize = true;
            this.radioButtonWatermarkPositionBottomRight.Location = new System.Drawing.Point(49, 62);
            this.radioButtonWatermarkPositionBottomRight.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionBottomRight.Name = "radioButtonWatermarkPositionBottomRight";
            this.radioButtonWatermarkPositionBottomRight.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionBottomRight.TabIndex = 8;
            this.radioButtonWatermarkPositionBottomRight.TabStop = true;
            this.radioButtonWatermarkPositionBottomRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonWatermarkPositionBottom
            // 
            this.radioButtonWatermarkPositionBottom.AutoSize = true;
            this.radioButtonWatermarkPositionBottom.Location = new System.Drawing.Point(28, 62);
            this.radioButtonWatermarkPositionBottom.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionBottom.Name = "radioButtonWatermarkPositionBottom";
            this.radioButtonWatermarkPositionBottom.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionBottom.TabIndex = 7;
            this.radioButtonWatermarkPositionBottom.TabStop = true;
            this.radioButtonWatermarkPositionBottom.UseVisualStyleBackColor = true;
            // 
            // radioButtonWatermarkPositionBottomLeft
            // 
            this.radioButtonWatermarkPositionBottomLeft.AutoSize = true;
            this.radioButtonWatermarkPositionBottomLeft.Location = new System.Drawing.Point(7, 62);
            this.radioButtonWatermarkPositionBottomLeft.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionBottomLeft.Name = "radioButtonWatermarkPositionBottomLeft";
            this.radioButtonWatermarkPositionBottomLeft.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionBottomLeft.TabIndex = 6;
            this.radioButtonWatermarkPositionBottomLeft.TabStop = true;
            this.radioButtonWatermarkPositionBottomLeft.UseVisualStyleBackColor = true;
            // 
            // radioButtonWatermarkPositionRight
            // 
            this.radioButtonWatermarkPositionRight.AutoSize = true;
            this.radioButtonWatermarkPositionRight.Location = new System.Drawing.Point(49, 41);
            this.radioButtonWatermarkPositionRight.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionRight.Name = "radioButtonWatermarkPositionRight";
            this.radioButtonWatermarkPositionRight.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionRight.TabIndex = 5;
            this.radioButtonWatermarkPositionRight.TabStop = true;
            this.radioButtonWatermarkPositionRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonWatermarkPositionCenter
            // 
            this.radioButtonWatermarkPositionCenter.AutoSize = true;
            this.radioButtonWatermarkPositionCenter.Location = new System.Drawing.Point(28, 41);
            this.radioButtonWatermarkPositionCenter.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionCenter.Name = "radioButtonWatermarkPositionCenter";
            this.radioButtonWatermarkPositionCenter.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionCenter.TabIndex = 4;
            this.radioButtonWatermarkPositionCenter.TabStop = true;
            this.radioButtonWatermarkPositionCenter.UseVisualStyleBackColor = true;
            // 
            // radioButtonWatermarkPositionLeft
            // 
            this.radioButtonWatermarkPositionLeft.AutoSize = true;
            this.radioButtonWatermarkPositionLeft.Location = new System.Drawing.Point(7, 41);
            this.radioButtonWatermarkPositionLeft.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionLeft.Name = "radioButtonWatermarkPositionLeft";
            this.radioButtonWatermarkPositionLeft.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionLeft.TabIndex = 3;
            this.radioButtonWatermarkPositionLeft.TabStop = true;
            this.radioButtonWatermarkPositionLeft.UseVisualStyleBackColor = true;
            // 
            // radioButtonWatermarkPositionTopRight
            // 
            this.radioButtonWatermarkPositionTopRight.AutoSize = true;
            this.radioButtonWatermarkPositionTopRight.Location = new System.Drawing.Point(49, 20);
            this.radioButtonWatermarkPositionTopRight.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionTopRight.Name = "radioButtonWatermarkPositionTopRight";
            this.radioButtonWatermarkPositionTopRight.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionTopRight.TabIndex = 2;
            this.radioButtonWatermarkPositionTopRight.TabStop = true;
            this.radioButtonWatermarkPositionTopRight.UseVisualStyleBackColor = true;
            // 
            // radioButtonWatermarkPositionTop
            // 
            this.radioButtonWatermarkPositionTop.AutoSize = true;
            this.radioButtonWatermarkPositionTop.Location = new System.Drawing.Point(28, 20);
            this.radioButtonWatermarkPositionTop.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionTop.Name = "radioButtonWatermarkPositionTop";
            this.radioButtonWatermarkPositionTop.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionTop.TabIndex = 1;
            this.radioButtonWatermarkPositionTop.TabStop = true;
            this.radioButtonWatermarkPositionTop.UseVisualStyleBackColor = true;
            // 
            // radioButtonWatermarkPositionTopLeft
            // 
            this.radioButtonWatermarkPositionTopLeft.AutoSize = true;
            this.radioButtonWatermarkPositionTopLeft.Location = new System.Drawing.Point(7, 20);
            this.radioButtonWatermarkPositionTopLeft.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkPositionTopLeft.Name = "radioButtonWatermarkPositionTopLeft";
            this.radioButtonWatermarkPositionTopLeft.Size = new System.Drawing.Size(14, 13);
            this.radioButtonWatermarkPositionTopLeft.TabIndex = 0;
            this.radioButtonWatermarkPositionTopLeft.TabStop = true;
            this.radioButtonWatermarkPositionTopLeft.UseVisualStyleBackColor = true;
            // 
            // groupBoxOpacity
            // 
            this.groupBoxOpacity.Controls.Add(this.comboboxWatermarkOpacity);
            this.groupBoxOpacity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxOpacity.Location = new System.Drawing.Point(93, 30);
            this.groupBoxOpacity.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.groupBoxOpacity.Name = "groupBoxOpacity";
            this.groupBoxOpacity.Size = new System.Drawing.Size(84, 54);
            this.groupBoxOpacity.TabIndex = 11;
            this.groupBoxOpacity.TabStop = false;
            this.groupBoxOpacity.Text = "Opacity";
            // 
            // comboboxWatermarkOpacity
            // 
            this.comboboxWatermarkOpacity.FormattingEnabled = true;
            this.comboboxWatermarkOpacity.Location = new System.Drawing.Point(8, 20);
            this.comboboxWatermarkOpacity.Margin = new System.Windows.Forms.Padding(2);
            this.comboboxWatermarkOpacity.Name = "comboboxWatermarkOpacity";
            this.comboboxWatermarkOpacity.Size = new System.Drawing.Size(66, 21);
            this.comboboxWatermarkOpacity.TabIndex = 3;
            // 
            // comboboxWatermarkImageZoom
            // 
            this.comboboxWatermarkImageZoom.FormattingEnabled = true;
            this.comboboxWatermarkImageZoom.Location = new System.Drawing.Point(8, 20);
            this.comboboxWatermarkImageZoom.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.comboboxWatermarkImageZoom.Name = "comboboxWatermarkImageZoom";
            this.comboboxWatermarkImageZoom.Size = new System.Drawing.Size(69, 21);
            this.comboboxWatermarkImageZoom.TabIndex = 3;
            this.comboboxWatermarkImageZoom.Visible = false;
            // 
            // groupBoxWatermarkType
            // 
            this.groupBoxWatermarkType.Controls.Add(this.radioButtonWatermarkTypeImage);
            this.groupBoxWatermarkType.Controls.Add(this.radioButtonWatermarkTypeText);
            this.groupBoxWatermarkType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWatermarkType.Location = new System.Drawing.Point(3, 30);
            this.groupBoxWatermarkType.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.groupBoxWatermarkType.Name = "groupBoxWatermarkType";
            this.groupBoxWatermarkType.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxWatermarkType.Size = new System.Drawing.Size(84, 54);
            this.groupBoxWatermarkType.TabIndex = 10;
            this.groupBoxWatermarkType.TabStop = false;
            this.groupBoxWatermarkType.Text = "Type";
            // 
            // radioButtonWatermarkTypeImage
            // 
            this.radioButtonWatermarkTypeImage.AutoSize = true;
            this.radioButtonWatermarkTypeImage.Location = new System.Drawing.Point(8, 30);
            this.radioButtonWatermarkTypeImage.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkTypeImage.Name = "radioButtonWatermarkTypeImage";
            this.radioButtonWatermarkTypeImage.Size = new System.Drawing.Size(54, 17);
            this.radioButtonWatermarkTypeImage.TabIndex = 1;
            this.radioButtonWatermarkTypeImage.Text = "Image";
            this.radioButtonWatermarkTypeImage.UseVisualStyleBackColor = true;
            this.radioButtonWatermarkTypeImage.Click += new System.EventHandler(this.radioButtonWatermarkTypeImage_CheckedChanged);
            // 
            // radioButtonWatermarkTypeText
            // 
            this.radioButtonWatermarkTypeText.AutoSize = true;
            this.radioButtonWatermarkTypeText.Checked = true;
            this.radioButtonWatermarkTypeText.Location = new System.Drawing.Point(8, 14);
            this.radioButtonWatermarkTypeText.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonWatermarkTypeText.Name = "radioButtonWatermarkTypeText";
            this.radioButtonWatermarkTypeText.Size = new System.Drawing.Size(46, 17);
            this.radioButtonWatermarkTypeText.TabIndex = 0;
            this.radioButtonWatermarkTypeText.TabStop = true;
            this.radioButtonWatermarkTypeText.Text = "Text";
            this.radioButtonWatermarkTypeText.UseVisualStyleBackColor = true;
            this.radioButtonWatermarkTypeText.Click += new System.EventHandler(this.radioButtonWatermarkTypeText_CheckedChanged);
            // 
            // groupBoxWatermark
            // 
            this.tableLayoutPanelToolbar.SetColumnSpan(this.groupBoxWatermark, 2);
            this.groupBoxWatermark.Controls.Add(this.textBoxWatermarkText);
            this.groupBoxWatermark.Controls.Add(this.pictureBoxWatermarkImage);
            this.groupBoxWatermark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxWatermark.Location = new System.Drawing.Point(183, 30);
            this.groupBoxWatermark.Margin = new System.Windows.Forms.Padding(3, 0, 3, 2);
            this.groupBoxWatermark.Name = "groupBoxWatermark";
            this.tableLayoutPanelToolbar.SetRowSpan(this.groupBoxWatermark, 2);
            this.groupBoxWatermark.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxWatermark.Size = new System.Drawing.Size(144, 89);
            this.groupBoxWatermark.TabIndex = 9;
            this.groupBoxWatermark.TabStop = false;
            this.groupBoxWatermark.Text = "Watermark";
            // 
            // textBoxWatermarkText
            // 
            this.textBoxWatermarkText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxWatermarkText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWatermarkText.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxWatermarkText.Location = new System.Drawing.Point(2, 15);
            this.textBoxWatermarkText.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxWatermarkText.Multiline = true;
            this.textBoxWatermarkText.Name = "textBoxWatermarkText";
            this.textBoxWatermarkText.Size = new System.Drawing.Size(140, 72);
            this.textBoxWatermarkText.TabIndex = 4;
            this.textBoxWatermarkText.Visible = false;
            // 
            // pictureBoxWatermarkImage
            // 
            this.pictureBoxWatermarkImage.BackColor = System.Drawing.Color.White;
            this.pictureBoxWatermarkImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxWatermarkImage.Location = new System.Drawing.Point(2, 15);
            this.pictureBoxWatermarkImage.Margin = new System.Windows.Forms.Padding(2);
            this.pictureBoxWatermarkImage.Name = "pictureBoxWatermarkImage";
            this.pictureBoxWatermarkImage.Size = new System.Drawing.Size(140, 72);
            this.pictureBoxWatermarkImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxWatermarkImage.DoubleClick += new System.EventHandler(this.pictureBoxWatermarkImage_DoubleClick);
            this.pictureBoxWatermarkImage.TabIndex = 5;
            this.pictureBoxWatermarkImage.TabStop = false;
            this.pictureBoxWatermarkImage.Visible = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panelControlsContainer);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanelToolbar);
            this.splitContainer.Size = new System.Drawing.Size(586, 449);
            this.splitContainer.SplitterDistance = 324;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;
            this.splitContainer.Resize += new System.EventHandler(this.SplitContainer_Resize);
            // 
            // tableLayoutPanelToolbar
            // 
            this.tableLayoutPanelToolbar.ColumnCount = 9;
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxChangeWatermark, 3, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxSave, 2, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxSaveImageAs, 6, 1);
            this.tableLayoutPanelToolbar.Controls.Add(this.groupBoxWatermark, 2, 1);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxColorPicker, 8, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.linkLabelDashboard, 0, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.groupBoxWatermarkPosition, 4, 1);
            this.tableLayoutPanelToolbar.Controls.Add(this.lblZoomPercentages, 7, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.trackBarZooming, 5, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.groupBoxWatermarkType, 0, 1);
            this.tableLayoutPanelToolbar.Controls.Add(this.groupBoxOpacity, 1, 1);
            this.tableLayoutPanelToolbar.Controls.Add(this.comboboxWatermarkImageZoom, 4, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxResetSettings, 5, 1);
            this.tableLayoutPanelToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelToolbar.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelToolbar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.tableLayoutPanelToolbar.Name = "tableLayoutPanelToolbar";
            this.tableLayoutPanelToolbar.RowCount = 3;
            this.tableLayoutPanelToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelToolbar.Size = new System.Drawing.Size(586, 121);
            this.tableLayoutPanelToolbar.TabIndex = 0;
            // 
            // pictureBoxChangeWatermark
            // 
            this.pictureBoxChangeWatermark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxChangeWatermark.Image = global::VelriNia.Manager.Properties.Resources.change_button_icon_22x22;
            this.pictureBoxChangeWatermark.Location = new System.Drawing.Point(255, 0);
            this.pictureBoxChangeWatermark.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxChangeWatermark.Name = "pictureBoxChangeWatermark";
            this.pictureBoxChangeWatermark.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxChangeWatermark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxChangeWatermark.TabIndex = 2;
            this.pictureBoxChangeWatermark.TabStop = false;
            this.pictureBoxChangeWatermark.Click += new System.EventHandler(this.pictureBoxChangeWatermark_Click);
            // 
            // pictureBoxSave
            // 
            this.pictureBoxSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSave.Image = global::VelriNia.Manager.Properties.Resources.copy_clip_button_icon_22x22;
            this.pictureBoxSave.Location = new System.Drawing.Point(330, 0);
            this.pictureBoxSave.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.pictureBoxSave.Name = "pictureBoxSave";
            this.pictureBoxSave.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxSave.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxSave.TabIndex = 3;
            this.pictureBoxSave.TabStop = false;
            this.pictureBoxSave.Click += new System.EventHandler(this.pictureBoxSave_Click);
            // 
            // pictureBoxSaveImageAs
            // 
            this.pictureBoxSaveImageAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxSaveImageAs.Image = global::VelriNia.Manager.Properties.Resources.image_download_40x40;
            this.pictureBoxSaveImageAs.Location = new System.Drawing.Point(458, 33);
            this.pictureBoxSaveImageAs.Name = "pictureBoxSaveImageAs";
            this.pictureBoxSaveImageAs.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxSaveImageAs.TabIndex = 19;
            this.pictureBoxSaveImageAs.TabStop = false;
            this.pictureBoxSaveImageAs.Click += new System.EventHandler(this.pictureBoxSaveImageAs_Click);
            // 
            // pictureBoxColorPicker
            // 
            this.pictureBoxColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxColorPicker.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxColorPicker.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxColorPicker.Image = VelriNia.Manager.Properties.Resources.color_picker_icon;
            this.pictureBoxColorPicker.Location = new System.Drawing.Point(562, 0);
            this.pictureBoxColorPicker.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.pictureBoxColorPicker.Name = "pictureBoxColorPicker";
            this.pictureBoxColorPicker.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxColorPicker.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxColorPicker.TabIndex = 0;
            this.pictureBoxColorPicker.TabStop = false;
            this.pictureBoxColorPicker.Click += new System.EventHandler(this.PictureBoxColorPicker_Click);
            // 
            // linkLabelDashboard
            // 
            this.linkLabelDashboard.AutoSize = true;
            this.tableLayoutPanelToolbar.SetColumnSpan(this.linkLabelDashboard, 2);
            this.linkLabelDashboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelDashboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelDashboard.Image = global::VelriNia.Manager.Properties.Resources.arrowUp;
            this.linkLabelDashboard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelDashboard.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelDashboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.linkLabelDashboard.Location = new System.Drawing.Point(4, 4);
            this.linkLabelDashboard.Margin = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.linkLabelDashboard.Name = "linkLabelDashboard";
            this.linkLabelDashboard.Size = new System.Drawing.Size(98, 13);
            this.linkLabelDashboard.TabIndex = 1;
            this.linkLabelDashboard.TabStop = true;
            this.linkLabelDashboard.Tag = true;
            this.linkLabelDashboard.Text = "   Show settings";
            this.linkLabelDashboard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelDashboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAdditionalInformation_LinkClicked);
            // 
            // lblZoomPercentages
            // 
            this.lblZoomPercentages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoomPercentages.AutoSize = true;
            this.lblZoomPercentages.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoomPercentages.Location = new System.Drawing.Point(519, 4);
            this.lblZoomPercentages.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblZoomPercentages.Name = "lblZoomPercentages";
            this.lblZoomPercentages.Size = new System.Drawing.Size(34, 13);
            this.lblZoomPercentages.TabIndex = 2;
            this.lblZoomPercentages.Text = "100%";
            this.lblZoomPercentages.Click += new System.EventHandler(this.LblZoomPercentages_Click);
            // 
            // trackBarZooming
            // 
            this.trackBarZooming.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelToolbar.SetColumnSpan(this.trackBarZooming, 2);
            this.trackBarZooming.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarZooming.Location = new System.Drawing.Point(412, 1);
            this.trackBarZooming.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.trackBarZooming.Maximum = 20;
            this.trackBarZooming.Name = "trackBarZooming";
            this.trackBarZooming.Size = new System.Drawing.Size(96, 26);
            this.trackBarZooming.SmallChange = 10;
            this.trackBarZooming.TabIndex = 8;
            this.trackBarZooming.TickFrequency = 10;
            this.trackBarZooming.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarZooming.Value = 20;
            this.trackBarZooming.Scroll += new System.EventHandler(this.trackBarZooming_Scroll);
            // 
            // pictureBoxResetSettings
            // 
            this.pictureBoxResetSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxResetSettings.Image = global::VelriNia.Manager.Properties.Resources.settings_save_40x40;
            this.pictureBoxResetSettings.Location = new System.Drawing.Point(408, 33);
            this.pictureBoxResetSettings.Name = "pictureBoxResetSettings";
            this.pictureBoxResetSettings.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxResetSettings.TabIndex = 18;
            this.pictureBoxResetSettings.TabStop = false;
            this.pictureBoxResetSettings.Click += new System.EventHandler(this.pictureBoxResetSettings_Click);
            // 
            // WatermarksWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(586, 449);
            this.Controls.Add(this.splitContainer);
            this.MinimizeBox = false;
            this.Name = "WatermarksWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelriNia Watermark";
            this.Shown += new System.EventHandler(this.WatermarksWindow_Shown);
            this.Resize += new System.EventHandler(this.WatermarksWindow_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageContainer)).EndInit();
            this.panelControlsContainer.ResumeLayout(false);
            this.groupBoxWatermarkPosition.ResumeLayout(false);
            this.groupBoxWatermarkPosition.PerformLayout();
            this.groupBoxOpacity.ResumeLayout(false);
            this.groupBoxWatermarkType.ResumeLayout(false);
            this.groupBoxWatermarkType.PerformLayout();
            this.groupBoxWatermark.ResumeLayout(false);
            this.groupBoxWatermark.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWatermarkImage)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.tableLayoutPanelToolbar.ResumeLayout(false);
            this.tableLayoutPanelToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChangeWatermark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveImageAs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorPicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZooming)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResetSettings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
