/*
 * Builds a fixed walkthrough page with three demo images in a centered grid, each above a bordered
 * caption, plus a title and a label that acts as a Close button. The constructor runs designer
 * setup, wires events, loads localized texts, and only then sizes the grid, because every height
 * is measured from the text already in the labels. Each caption's height comes from wrapping its
 * text to its 240-pixel column, and the shared caption row grows to fit the tallest of the three.
 */
using VelriNia.Localization;
using VelriNia.Manager.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public class WalkthroughStepAdvancedFunctions : UserControl, IWalkthroughStep
    {
        #region Properties

        public Color DemoDescriptionBackColor => Settings.Instance.DemoDescriptionBackColor;
        public Color DemoDescriptionBorderColor => Settings.Instance.DemoDescriptionBorderColor;
        public int DemoDescriptionBorderWidth => 1;
        public ButtonBorderStyle DemoDescriptionButtonBorderStyle => ButtonBorderStyle.Solid;

        #endregion

        #region Inizialization

        public WalkthroughStepAdvancedFunctions()
        {
            // Designer setup must run first, since every later step reads the labels and the grid
            // styles it creates.
            this.InitializeComponent();

            this.InitializeControls();
            this.ApplyCurrentLocalization();
            // Runs after localization because the sizes it computes depend on the texts now in the
            // labels; run earlier, it would measure the designer placeholder texts.
            this.InitializeTableLayoutPanel();
        }

        private void InitializeControls()
        {
            this.tableLayoutPanel.BackColor = Color.Transparent;

            this.labelButtonClose.Click += this.ButtonClose_Click;
            // Draws a one-pixel solid border on all four sides in the settings' border color, so
            // the Close label looks like a button.
            this.labelButtonClose.Paint += (sender, e) =>
            {
                ControlPaint.DrawBorder(e.Graphics, ((Label)sender).ClientRectangle,
                    this.DemoDescriptionBorderColor, this.DemoDescriptionBorderWidth, this.DemoDescriptionButtonBorderStyle,
                    this.DemoDescriptionBorderColor, this.DemoDescriptionBorderWidth, this.DemoDescriptionButtonBorderStyle,
                    this.DemoDescriptionBorderColor, this.DemoDescriptionBorderWidth, this.DemoDescriptionButtonBorderStyle,
                    this.DemoDescriptionBorderColor, this.DemoDescriptionBorderWidth, this.DemoDescriptionButtonBorderStyle);
            };
        }

        /// <summary>
        /// Each call attaches a new Paint handler, so the layout step calls it once per caption.
        /// </summary>
        private void InitializeDemoDescription(Label label, int height)
        {
            label.Height = height;
            label.BackColor = this.DemoDescriptionBackColor;
            label.Paint += (sender, e) =>
            {
                ControlPaint.DrawBorder(e.Graphics, ((Label)sender).ClientRectangle,
                    this.DemoDescriptionBorderColor, this.DemoDescriptionBorderWidth, this.DemoDescriptionButtonBorderStyle,
                    this.DemoDescriptionBorderColor, this.DemoDescriptionBorderWidth, this.DemoDescriptionButtonBorderStyle,
                    this.DemoDescriptionBorderColor, this.DemoDescriptionBorderWidth, this.DemoDescriptionButtonBorderStyle,
                    this.DemoDescriptionBorderColor, this.DemoDescriptionBorderWidth, this.DemoDescriptionButtonBorderStyle);
            };
        }

        #endregion

        #region Localization

        private void ApplyCurrentLocalization()
        {
            this.labelDemoDescription1.Text = Strings.WalkthroughStepAdvancedFunctionsDemoDescription1;
            this.labelDemoDescription2.Text = Strings.WalkthroughStepAdvancedFunctionsDemoDescription2;
            this.labelDemoDescription3.Text = Strings.WalkthroughStepAdvancedFunctionsDemoDescription3;
            this.labelTitle.Text = Strings.AdvancedFunctions;
            this.labelButtonClose.Text = Strings.Close;
        }

        #endregion

        #region Layout

        private void InitializeTableLayoutPanel()
        {
            this.SuspendLayout();

            var demoDescriptionSize1 = this.DemoDescriptionMeasureSize(this.labelDemoDescription1);
            var demoDescriptionSize2 = this.DemoDescriptionMeasureSize(this.labelDemoDescription2);
            var demoDescriptionSize3 = this.DemoDescriptionMeasureSize(this.labelDemoDescription3);

            // All three captions share row 5, so the first caption's cell gives the row to resize.
            // Example: measured heights 48, 64 and 32 give a row height of 64, while each label
            // keeps its own height.
            var demoDescriptionCellPosition1 = this.tableLayoutPanel.GetCellPosition(this.labelDemoDescription1);

            // Set row height to fit demo description height
            this.tableLayoutPanel.RowStyles[demoDescriptionCellPosition1.Row].Height = Math.Max(
                demoDescriptionSize1.Height, 
                Math.Max(demoDescriptionSize2.Height, demoDescriptionSize3.Height));

            this.InitializeDemoDescription(this.labelDemoDescription1, demoDescriptionSize1.Height);
            this.InitializeDemoDescription(this.labelDemoDescription2, demoDescriptionSize2.Height);
            this.InitializeDemoDescription(this.labelDemoDescription3, demoDescriptionSize3.Height);

            var buttonCloseCellPosition = this.tableLayoutPanel.GetCellPosition(this.labelButtonClose);
            // The Close label is in column 3, an absolute 240-pixel column, so Width is in pixels
            // here; on a percent column it would be a percentage.
            var tableLayoutColWidth = this.tableLayoutPanel.ColumnStyles[buttonCloseCellPosition.Column].Width;
            var labelCloseSize = TextRenderer.MeasureText(this.labelButtonClose.Text, this.labelButtonClose.Font, 
                new Size((int)tableLayoutColWidth, int.MaxValue), TextFormatFlags.WordBreak);
            // Adds 20 pixels in each direction around the measured text; for example, text
            // measuring 50×25 gives a 70×45 label.
            this.labelButtonClose.Width = labelCloseSize.Width + 20;
            this.labelButtonClose.Height = labelCloseSize.Height + 20;
            this.labelButtonClose.TextAlign = ContentAlignment.MiddleCenter;

            var labelButtonCloseRowHeight = this.tableLayoutPanel.RowStyles[buttonCloseCellPosition.Row].Height;
            // The left margin centers the label in its column: with a 240-pixel column and a
            // 70-pixel label, (240 − 70) / 2 = 85. The top margin of 20 separates the label from
            // the captions above.
            this.labelButtonClose.Margin = new Padding((int)(tableLayoutColWidth - this.labelButtonClose.Width) / 2,
                20, 0, 0);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fixes the label's width to its column width, then measures the text word-wrapped at that
        /// width with unlimited height and adds 10 pixels. Example: three wrapped lines of 16
        /// pixels give a height of 58. The returned width is that of the widest wrapped line, not
        /// the column's width.
        /// </summary>
        private Size DemoDescriptionMeasureSize(Label label)
        {
            var cellPosition = this.tableLayoutPanel.GetCellPosition(label);
            var columnStyle = this.tableLayoutPanel.ColumnStyles[cellPosition.Column];

            label.Width = (int)columnStyle.Width;
            var size = new Size(label.Width, int.MaxValue);
            var textSize = TextRenderer.MeasureText(label.Text, label.Font, size, TextFormatFlags.WordBreak);

            return new Size(textSize.Width, textSize.Height + 10);
        }

        #endregion

        #region Event Handling

        private void ButtonClose_Click(object sender, System.EventArgs e)
        {
            // Closes the whole form that hosts this step.
            ParentForm.Close();
        }

        #endregion

        #region WinForms Designer Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Label labelTitle;
        private PictureBox pictureBoxDemo1;
        private PictureBox pictureBoxDemo2;
        private PictureBox pictureBoxDemo3;
        private TableLayoutPanel tableLayoutPanel;
        private Label labelButtonClose;
        private Label labelDemoDescription2;
        private Label labelDemoDescription1;
        private Label labelDemoDescription3;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Seven columns put 50% columns around three 240-pixel columns split by 10-pixel gaps,
        /// which keeps the images centered. The rows likewise put 50% rows above and below the
        /// fixed rows for the title, images, captions and Close button.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxDemo3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDemo1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDemo2 = new System.Windows.Forms.PictureBox();
            this.labelButtonClose = new System.Windows.Forms.Label();
            this.labelDemoDescription2 = new System.Windows.Forms.Label();
            this.labelDemoDescription1 = new System.Windows.Forms.Label();
            this.labelDemoDescription3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo2)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.labelTitle, 5);
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelTitle.Location = new System.Drawing.Point(33, 53);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(734, 40);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Advanced functions";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.labelTitle, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxDemo3, 5, 3);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxDemo1, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxDemo2, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.labelButtonClose, 3, 6);
            this.tableLayoutPanel.Controls.Add(this.labelDemoDescription2, 3, 5);
            this.tableLayoutPanel.Controls.Add(this.labelDemoDescription1, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.labelDemoDescription3, 5, 5);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 8;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(800, 400);
            this.tableLayoutPanel.TabIndex = 4;
            // 
            // pictureBoxDemo3
            // 
            this.pictureBoxDemo3.Image = ((System.Drawing.Image)(Properties.Resources.AdvancedFunctionsDemo3));
            this.pictureBoxDemo3.Location = new System.Drawing.Point(530, 113);
            this.pictureBoxDemo3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxDemo3.Name = "pictureBoxDemo3";
            this.pictureBoxDemo3.Size = new System.Drawing.Size(240, 154);
            this.pictureBoxDemo3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDemo3.TabIndex = 3;
            this.pictureBoxDemo3.TabStop = false;
            // 
            // pictureBoxDemo1
            // 
            this.pictureBoxDemo1.Image = ((System.Drawing.Image)(Properties.Resources.AdvancedFunctionsDemo1));
            this.pictureBoxDemo1.Location = new System.Drawing.Point(30, 113);
            this.pictureBoxDemo1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxDemo1.Name = "pictureBoxDemo1";
            this.pictureBoxDemo1.Size = new System.Drawing.Size(240, 154);
            this.pictureBoxDemo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDemo1.TabIndex = 1;
            this.pictureBoxDemo1.TabStop = false;
            // 
            // pictureBoxDemo2
            // 
            this.pictureBoxDemo2.Image = ((System.Drawing.Image)(Properties.Resources.AdvancedFunctionsDemo2));
            this.pictureBoxDemo2.Location = new System.Drawing.Point(280, 113);
            this.pictureBoxDemo2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxDemo2.Name = "pictureBoxDemo2";
            this.pictureBoxDemo2.Size = new System.Drawing.Size(240, 154);
            this.pictureBoxDemo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDemo2.TabIndex = 2;
            this.pictureBoxDemo2.TabStop = false;
            // 
            // labelButtonClose
            // 
            this.labelButtonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelButtonClose.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.labelButtonClose.Location = new System.Drawing.Point(0, 0);
            this.labelButtonClose.Name = "labelButtonClose";
            this.labelButtonClose.Size = new System.Drawing.Size(10, 10);
            this.labelButtonClose.TabStop = false;
            this.labelButtonClose.Text = "Close";
            this.labelButtonClose.BackColor = System.Drawing.SystemColors.GrayText;
            this.labelButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelButtonClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDemoDescription2
            // 
            this.labelDemoDescription2.AutoSize = false;
            this.labelDemoDescription2.BackColor = System.Drawing.Color.White;
            this.labelDemoDescription2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDemoDescription2.Location = new System.Drawing.Point(0, 0);
            this.labelDemoDescription2.Margin = new System.Windows.Forms.Padding(2);
            this.labelDemoDescription2.Name = "labelDemoDescription2";
            this.labelDemoDescription2.Size = new System.Drawing.Size(10, 10);
            this.labelDemoDescription2.TabStop = false;
            this.labelDemoDescription2.Text = "Demo description 2";
            // 
            // labelDemoDescription1
            // 
            this.labelDemoDescription1.AutoSize = false;
            this.labelDemoDescription1.BackColor = System.Drawing.Color.White;
            this.labelDemoDescription1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDemoDescription1.Location = new System.Drawing.Point(0, 0);
            this.labelDemoDescription1.Margin = new System.Windows.Forms.Padding(2);
            this.labelDemoDescription1.Name = "labelDemoDescription1";
            this.labelDemoDescription1.Size = new System.Drawing.Size(10, 10);
            this.labelDemoDescription1.TabStop = false;
            this.labelDemoDescription1.Text = "Demo description 1";
            // 
            // labelDemoDescription3
            // 
            this.labelDemoDescription3.AutoSize = false;
            this.labelDemoDescription3.BackColor = System.Drawing.Color.White;
            this.labelDemoDescription3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDemoDescription3.Location = new System.Drawing.Point(0, 0);
            this.labelDemoDescription3.Margin = new System.Windows.Forms.Padding(2);
            this.labelDemoDescription3.Name = "labelDemoDescription3";
            this.labelDemoDescription3.Size = new System.Drawing.Size(10, 10);
            this.labelDemoDescription3.TabStop = false;
            this.labelDemoDescription3.Text = "Demo description 3";
            // 
            // WalkthroughStepAdvancedFunctions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "WalkthroughStepAdvancedFunctions";
            this.Size = new System.Drawing.Size(800, 400);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemo2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
