/*
 * Dialog for choosing a watermark image, one of five positions and a transparency from 0 to 255.
 * The constructor applies defaults, then overrides them with the stored settings. The trackbar's
 * Scroll handler keeps WatermarkTransparency in step and redraws the preview by applying that
 * alpha to SelectedImage. Apply writes the path, transparency and position to Settings and
 * persists each one, while Cancel leaves SelectedImage null and closes without saving.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VelriNia.Helpers;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Properties;

namespace VelriNia.Manager.Forms
{
    public class WatermarkWindow : Form
    {
        #region ' Public Enums '

        /// <summary>
        /// These numeric values are what Settings stores as the position integer and what the
        /// constructor casts back, so they must stay stable.
        /// </summary>
        public enum WatermarkPositions
        {
            LeftTop = 0,
            LeftBottom = 1,
            Center = 2,
            RightTop = 3,
            RightBottom = 4
        }

        #endregion

        #region ' Fields '

        private System.ComponentModel.IContainer? components = null;
        private PictureBox pbWatermark = null!;
        private Button btnSelectImageFile = null!;
        private Button btnCancel = null!;
        private Button btnApply = null!;
        private GroupBox gbPosition = null!;
        private RadioButton rbPositionLeftBottom = null!;
        private RadioButton rbPositionRightBottom = null!;
        private RadioButton rbPositionCenter = null!;
        private RadioButton rbPositionRightTop = null!;
        private RadioButton rbPositionLeftTop = null!;
        private Button btnReset = null!;
        private GroupBox gbTransparency = null!;
        private Label lblTransparencyValue = null!;
        private TrackBar tbTransparency = null!;

        #endregion

        #region ' Constructors '

        public WatermarkWindow()
        {
            //
            // This call is required by the designer.
            //
            InitializeComponent();

            // Set Watermark position
            WatermarkPosition = WatermarkPositions.LeftTop;

            btnApply.Focus();

            // Set font family
            FormHelper.InitializeFontFamily(this);

            // Apply localization
            ApplyLocalization();

            // Set default values
            SetDefaultValues();

            // Set values from settings

            // But only if settings values are not empty
            string watermarkFilePath = Settings.Instance.WatermarkFile;
            // A stored path is used only if the file still exists; otherwise SelectedImagePath
            // stays null and the default image from SetDefaultValues is kept, so Apply would then
            // store no file.
            if (!string.IsNullOrEmpty(watermarkFilePath) && File.Exists(watermarkFilePath))
            {
                SelectedImagePath = watermarkFilePath;
                SelectedImage = ImageHelpers.LoadImage(watermarkFilePath);
            }
            else
                // Otherwise use current image
                SelectedImage = pbWatermark.Image;

            // Set transparency level value
            tbTransparency.Value = Settings.Instance.WatermarkTransparencyLevel;
            // Assigning Value in code does not raise Scroll, so WatermarkTransparency is copied
            // here by hand. The stored level must lie within the trackbar's 0 to 255 range, or the
            // assignment throws.
            WatermarkTransparency = tbTransparency.Value;

            // Set position
            WatermarkPosition = (WatermarkPositions)Settings.Instance.WatermarkPosition;

            // Set transparency
            pbWatermark.Image = ImageHelpers.SetAlpha(SelectedImage, tbTransparency.Value);

            // Show Transparency Value
            ShowTransparencyValue();
        }

        #endregion

        #region ' Public Properties '

        #region - Image -

        public Image? SelectedImage { get; set; }

        public string? SelectedImagePath { get; set; }

        #endregion

        #region - WatermarkPosition -

        public WatermarkPositions WatermarkPosition
        {
            get
            {
                // Buttons are tested in order; when none of the four corner buttons is checked,
                // the result is Center.
                return rbPositionLeftTop.Checked
                    ? WatermarkPositions.LeftTop
                    : rbPositionLeftBottom.Checked
                        ? WatermarkPositions.LeftBottom
                        : rbPositionRightTop.Checked ? WatermarkPositions.RightTop :
                        rbPositionRightBottom.Checked ? WatermarkPositions.RightBottom : WatermarkPositions.Center;
            }
            // Checking one radio button unchecks the others in the same group box. A value outside
            // the five members matches no case and keeps the current selection, which is LeftTop
            // when the constructor reads an unknown stored number.
            set
            {
                switch (value)
                {
                    case WatermarkPositions.LeftTop:
                        rbPositionLeftTop.Checked = true;
                        break;
                    case WatermarkPositions.LeftBottom:
                        rbPositionLeftBottom.Checked = true;
                        break;
                    case WatermarkPositions.RightTop:
                        rbPositionRightTop.Checked = true;
                        break;
                    case WatermarkPositions.RightBottom:
                        rbPositionRightBottom.Checked = true;
                        break;
                    case WatermarkPositions.Center:
                        rbPositionCenter.Checked = true;
                        break;
                }
            }
        }

        #endregion

        #endregion

        #region ' Private Methods '

        private void ApplyLocalization()
        {
            // Form text
            Text = Strings.Watermark;

            // Button texts
            btnApply.Text = Strings.Apply;
            btnCancel.Text = Strings.Cancel;

            // File button
            btnSelectImageFile.Text = Strings.OpenFile;

            // Group box texts
            gbPosition.Text = Strings.Position;

            // Button texts
            btnReset.Text = Strings.Reset;
        }

        /// <summary>
        /// SelectedImage becomes the preview, which carries the chosen transparency, not the raw
        /// loaded file. Each value is written to Settings.Instance and then persisted by its own
        /// Save call.
        /// </summary>
        private void btnApply_Click(object? sender, EventArgs e)
        {
            // Save current selected image
            SelectedImage = pbWatermark.Image;

            // Save image path
            Settings.Instance.WatermarkFile = SelectedImagePath;
            Settings.SaveWatermarkFileValue(Settings.Instance.WatermarkFile);

            // Save transparency level
            Settings.Instance.WatermarkTransparencyLevel = WatermarkTransparency;
            Settings.SaveWatermarkTransparencyLevelValue(Settings.Instance.WatermarkTransparencyLevel);

            // Save selected position
            Settings.Instance.WatermarkPosition = (int)WatermarkPosition;
            Settings.SaveWatermarkPositionValue(Settings.Instance.WatermarkPosition);

            // Close current window
            Close();
        }

        private void btnCancel_Click(object? sender, EventArgs e)
        {
            // Nothing is written to Settings on this path.
            SelectedImage = null;
            Close();
        }

        private void btnReset_Click(object? sender, EventArgs e)
        {
            // Restores only the default image and the LeftTop position; the trackbar and
            // WatermarkTransparency keep their values, and the default image is shown without that
            // alpha until the next scroll.
            SetDefaultValues();
        }

        private void btnSelectImageFile_Click(object? sender, EventArgs e)
        {
            // Load image
            Image? image = ImageHelpers.LoadImageWithFileDialog(out string? fileName);
            // A cancelled file dialog gives null and leaves everything unchanged. A new image is
            // shown at full opacity until the trackbar is next scrolled.
            if (image != null)
            {
                pbWatermark.Image = image;
                SelectedImage = image;
                SelectedImagePath = fileName;
            }
        }

        private void SetDefaultValues()
        {
            // Set default image
            pbWatermark.Image = Resources.velrinia_watermark;
            SelectedImage = pbWatermark.Image;
            // Clearing the path means Apply stores no file for the built-in default image.
            SelectedImagePath = null;

            // Set position to left top
            WatermarkPosition = WatermarkPositions.LeftTop;
        }

        #endregion

        #region " tbTransparency "

        public int WatermarkTransparency { get; set; }

        /// <summary>
        /// SelectedImage is assumed non-null here; the constructor and SetDefaultValues both set
        /// it, and a file load replaces it only with a non-null image.
        /// </summary>
        private void tbTransparency_Scroll(object? sender, EventArgs e)
        {
            WatermarkTransparency = tbTransparency.Value;

            ShowTransparencyValue();

            // Update the image
            pbWatermark.Image = ImageHelpers.SetAlpha(SelectedImage!, WatermarkTransparency);
        }

        private void ShowTransparencyValue()
        {
            // Shows the raw 0 to 255 trackbar value, not a percentage.
            lblTransparencyValue.Text = tbTransparency.Value.ToString();
        }

        #endregion

        #region ' Windows Form Designer generated code '

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the trackbar runs 0 to 255 and starts at 255, and Enter maps to Apply
        /// and Escape to Cancel through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbWatermark = new PictureBox();
            this.btnSelectImageFile = new Button();
            this.btnCancel = new Button();
            this.btnApply = new Button();
            this.gbPosition = new GroupBox();
            this.rbPositionLeftBottom = new RadioButton();
            this.rbPositionRightBottom = new RadioButton();
            this.rbPositionCenter = new RadioButton();
            this.rbPositionRightTop = new RadioButton();
            this.rbPositionLeftTop = new RadioButton();
            this.btnReset = new Button();
            this.gbTransparency = new GroupBox();
            this.tbTransparency = new TrackBar();
            this.lblTransparencyValue = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbWatermark)).BeginInit();
            this.gbPosition.SuspendLayout();
            this.gbTransparency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTransparency)).BeginInit();
            this.SuspendLayout();
            //
            // pbWatermark
            //
            this.pbWatermark.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbWatermark.Image = Resources.velrinia_watermark;
            this.pbWatermark.InitialImage = Resources.velrinia_watermark;
            this.pbWatermark.Location = new Point(13, 13);
            this.pbWatermark.Name = "pbWatermark";
            this.pbWatermark.Size = new Size(438, 138);
            this.pbWatermark.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbWatermark.TabIndex = 0;
            this.pbWatermark.TabStop = false;
            //
            // btnSelectImageFile
            //
            this.btnSelectImageFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSelectImageFile.Location = new Point(457, 13);
            this.btnSelectImageFile.Name = "btnSelectImageFile";
            this.btnSelectImageFile.Size = new Size(75, 23);
            this.btnSelectImageFile.TabIndex = 1;
            this.btnSelectImageFile.Text = "Open";
            this.btnSelectImageFile.UseVisualStyleBackColor = true;
            this.btnSelectImageFile.Click += new EventHandler(this.btnSelectImageFile_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(457, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnApply
            //
            this.btnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnApply.Location = new Point(376, 240);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            //
            // gbPosition
            //
            this.gbPosition.Controls.Add(this.rbPositionLeftBottom);
            this.gbPosition.Controls.Add(this.rbPositionRightBottom);
            this.gbPosition.Controls.Add(this.rbPositionCenter);
            this.gbPosition.Controls.Add(this.rbPositionRightTop);
            this.gbPosition.Controls.Add(this.rbPositionLeftTop);
            this.gbPosition.Location = new Point(457, 75);
            this.gbPosition.Name = "gbPosition";
            this.gbPosition.Size = new Size(75, 75);
            this.gbPosition.TabIndex = 3;
            this.gbPosition.TabStop = false;
            this.gbPosition.Text = "Position";
            //
            // rbPositionLeftBottom
            //
            this.rbPositionLeftBottom.AutoSize = true;
            this.rbPositionLeftBottom.Location = new Point(6, 56);
            this.rbPositionLeftBottom.Name = "rbPositionLeftBottom";
            this.rbPositionLeftBottom.Size = new Size(14, 13);
            this.rbPositionLeftBottom.TabIndex = 0;
            this.rbPositionLeftBottom.TabStop = true;
            this.rbPositionLeftBottom.UseVisualStyleBackColor = true;
            //
            // rbPositionRightBottom
            //
            this.rbPositionRightBottom.AutoSize = true;
            this.rbPositionRightBottom.Location = new Point(55, 56);
            this.rbPositionRightBottom.Name = "rbPositionRightBottom";
            this.rbPositionRightBottom.Size = new Size(14, 13);
            this.rbPositionRightBottom.TabIndex = 0;
            this.rbPositionRightBottom.TabStop = true;
            this.rbPositionRightBottom.UseVisualStyleBackColor = true;
            //
            // rbPositionCenter
            //
            this.rbPositionCenter.AutoSize = true;
            this.rbPositionCenter.Location = new Point(31, 37);
            this.rbPositionCenter.Name = "rbPositionCenter";
            this.rbPositionCenter.Size = new Size(14, 13);
            this.rbPositionCenter.TabIndex = 0;
            this.rbPositionCenter.TabStop = true;
            this.rbPositionCenter.UseVisualStyleBackColor = true;
            //
            // rbPositionRightTop
            //
            this.rbPositionRightTop.AutoSize = true;
            this.rbPositionRightTop.Location = new Point(55, 19);
            this.rbPositionRightTop.Name = "rbPositionRightTop";
            this.rbPositionRightTop.Size = new Size(14, 13);
            this.rbPositionRightTop.TabIndex = 0;
            this.rbPositionRightTop.TabStop = true;
            this.rbPositionRightTop.UseVisualStyleBackColor = true;
            //
            // rbPositionLeftTop
            //
            this.rbPositionLeftTop.AutoSize = true;
            this.rbPositionLeftTop.Location = new Point(6, 19);
            this.rbPositionLeftTop.Name = "rbPositionLeftTop";
            this.rbPositionLeftTop.Size = new Size(14, 13);
            this.rbPositionLeftTop.TabIndex = 0;
            this.rbPositionLeftTop.TabStop = true;
            this.rbPositionLeftTop.UseVisualStyleBackColor = true;
            //
            // btnReset
            //
            this.btnReset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnReset.Location = new Point(457, 42);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(75, 23);
            this.btnReset.TabIndex = 2;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            //
            // gbTransparency
            //
            this.gbTransparency.Controls.Add(this.lblTransparencyValue);
            this.gbTransparency.Controls.Add(this.tbTransparency);
            this.gbTransparency.Location = new Point(13, 157);
            this.gbTransparency.Name = "gbTransparency";
            this.gbTransparency.Size = new Size(519, 74);
            this.gbTransparency.TabIndex = 6;
            this.gbTransparency.TabStop = false;
            this.gbTransparency.Text = "Transparency";
            //
            // tbTransparency
            //
            this.tbTransparency.Location = new Point(7, 20);
            this.tbTransparency.Maximum = 255;
            this.tbTransparency.Name = "tbTransparency";
            this.tbTransparency.Size = new Size(506, 45);
            this.tbTransparency.TabIndex = 0;
            this.tbTransparency.Value = 255;
            this.tbTransparency.Scroll += new EventHandler(this.tbTransparency_Scroll);
            //
            // lblTransparencyValue
            //
            this.lblTransparencyValue.AutoSize = true;
            this.lblTransparencyValue.Location = new Point(243, 53);
            this.lblTransparencyValue.Name = "lblTransparencyValue";
            this.lblTransparencyValue.Size = new Size(25, 13);
            this.lblTransparencyValue.TabIndex = 1;
            this.lblTransparencyValue.Text = "255";
            //
            // WatermarkWindow
            //
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(544, 275);
            this.Controls.Add(this.gbTransparency);
            this.Controls.Add(this.gbPosition);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnSelectImageFile);
            this.Controls.Add(this.pbWatermark);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WatermarkWindow";
            this.ShowIcon = false;
            this.Text = "WatermarkWindow";
            ((System.ComponentModel.ISupportInitialize)(this.pbWatermark)).EndInit();
            this.gbPosition.ResumeLayout(false);
            this.gbPosition.PerformLayout();
            this.gbTransparency.ResumeLayout(false);
            this.gbTransparency.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTransparency)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
