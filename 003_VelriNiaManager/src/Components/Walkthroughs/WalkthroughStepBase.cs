/*
 * Provides a reusable walkthrough step made of a demo area and a bordered caption panel with Skip,
 * a step counter and Next. A hosting form places both areas through the public InitializeDemoArea
 * and InitializeDemoDescription overloads and sets the counter through SetCurrentWalkthroughStep,
 * while derived steps change the caption and button texts through the protected methods. The
 * caption panel's height is recomputed from the wrapped caption text whenever a width is given.
 * Skip closes the host form, and Next asks the host, which must be a WalkthroughStepsWindow, to
 * replace the step.
 */
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Components.Walkthroughs
{
    public class WalkthroughStepBase : UserControl, IWalkthroughStep
    {
        #region Properties

        /// <summary>
        /// Fills the localized template with the step number and the total; with a template "{0} /
        /// {1}", step 2 of 5 reads "2 / 5". The constructor sets the template, so it is in place
        /// before any caller can set a step.
        /// </summary>
        private string CurrentWalkthroughStepText 
            => string.Format(this.CurrentWalkthroughStepTemplate, 
                this.CurrentWalkthroughStep, 
                this.NumberOfWalkthroughSteps);

        private string CurrentWalkthroughStepTemplate { get; set; }
        private int CurrentWalkthroughStep { get; set; }
        private int NumberOfWalkthroughSteps { get; set; }
        public Color DemoDescriptionBackColor => Settings.Instance.DemoDescriptionBackColor;
        public Color DemoDescriptionBorderColor => Settings.Instance.DemoDescriptionBorderColor;
        public int DemoDescriptionBorderWidth => 1;
        public ButtonBorderStyle DemoDescriptionButtonBorderStyle => ButtonBorderStyle.Solid;

        /// <summary>
        /// Maps directly to the picture box bounds; outside code changes it only through
        /// InitializeDemoArea.
        /// </summary>
        public Rectangle DemoArea
        {
            get => this.pictureBoxDemoArea.Bounds;
            private set => this.pictureBoxDemoArea.Bounds = value;
        }

        public Rectangle DemoDescriptionArea
        {
            get => this.tableLayoutPanel.Bounds;
            private set => this.tableLayoutPanel.Bounds = value;
        }

        #endregion

        #region Initialization

        public WalkthroughStepBase()
        {
            this.InitializeComponent();

            this.InitializeControls();
            this.ApplyCurrentLocalization();
        }

        private void InitializeControls()
        {
            this.labelButtonSkip.Click += this.ButtonSkip_Click;
            this.labelButtonNext.Click += this.ButtonNext_Click;
            this.tableLayoutPanel.BackColor = this.DemoDescriptionBackColor;
            this.tableLayoutPanel.Paint += (sender, e) =>
            {
                ControlPaint.DrawBorder(e.Graphics, ((TableLayoutPanel)sender).ClientRectangle,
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
            this.CurrentWalkthroughStepTemplate = Strings.WalkthroughCurrentStepTemplate;
            this.InitializeButtonSkipText(Strings.Skip);
            this.InitializeButtonNextText(Strings.Next);
        }

        #endregion

        #region Layout

        /// <summary>
        /// Measures the caption word-wrapped at the panel's current width and sets the panel height
        /// to the 30-pixel button row plus the text height plus 5. Example: a text height of 48
        /// gives 30 + 48 + 5 = 83. A null text keeps the current caption.
        /// </summary>
        protected void InitializeDemoDescription(string text = null)
        {
            var size = new Size(this.tableLayoutPanel.Width, int.MaxValue);
            if (text != null) this.labelDemoDescription.Text = text;
            var labelDescriptionSize = TextRenderer.MeasureText(this.labelDemoDescription.Text, 
                this.labelDemoDescription.Font, size, TextFormatFlags.WordBreak);

            var currentStepRowHeight = (int) this.tableLayoutPanel.RowStyles[1].Height;
            this.tableLayoutPanel.Height = currentStepRowHeight + labelDescriptionSize.Height + 5;
        }

        protected void InitializeButtonSkipText(string text)
        {
            this.labelButtonSkip.Text = text;
        }

        protected void InitializeButtonNextText(string text)
        {
            this.labelButtonNext.Text = text;
        }

        public void SetCurrentWalkthroughStep(int currentWalkthroughStep, int numberOfWalkthroughSteps)
        {
            // The step must be at least 1, and the total at least 1 and not below the step; for
            // example, (3, 2) throws for numberOfWalkthroughSteps and (0, 5) for
            // currentWalkthroughStep.
            if (currentWalkthroughStep < 1) throw new ArgumentOutOfRangeException(nameof(currentWalkthroughStep));
            if (numberOfWalkthroughSteps < 1 || numberOfWalkthroughSteps < currentWalkthroughStep)
                throw new ArgumentOutOfRangeException(nameof(numberOfWalkthroughSteps));

            this.CurrentWalkthroughStep = currentWalkthroughStep;
            this.NumberOfWalkthroughSteps = numberOfWalkthroughSteps;

            this.labelCurrentStepNumber.Text = this.CurrentWalkthroughStepText;
        }

        public void InitializeDemoArea(int x, int y, int width, int height)
        {
            InitializeDemoArea(new Point(x, y), new Size(width, height));
        }

        public void InitializeDemoArea(Point location, Size size)
        {
            this.SuspendLayout();

            this.DemoArea = new Rectangle(location, size);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void InitializeDemoDescription(int x, int y, int width = 0)
        {
            InitializeDemoDescription(new Point(x, y), width);
        }

        public void InitializeDemoDescription(Point location, int width = 0)
        {
            this.SuspendLayout();

            // A width of 0 only moves the panel and keeps its size. Otherwise the width is set
            // first, because the height is measured at the panel's width.
            if (width == 0)
            {
                this.tableLayoutPanel.Location = location;
            }
            else
            {
                this.tableLayoutPanel.Width = width;
                // With no argument this resolves to the protected text overload, which re-measures
                // the current caption.
                InitializeDemoDescription();
                this.tableLayoutPanel.Location = location;
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Event Handling

        private void ButtonSkip_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        /// <summary>
        /// Works only when hosted by a WalkthroughStepsWindow; any other parent form makes the cast
        /// throw InvalidCastException.
        /// </summary>
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            ((WalkthroughStepsWindow) this.ParentForm).ReplaceWalkthroughStep(true);
        }

        #endregion

        #region Disposal

        private IContainer components = null;
        private PictureBox pictureBoxDemoArea;
        private TableLayoutPanel tableLayoutPanel;
        private Label labelDemoDescription;
        private Label labelButtonSkip;
        private Label labelCurrentStepNumber;
        private Label labelButtonNext;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Three columns hold Skip, right-aligned in the left 50%, the step counter in the fixed
        /// 60-pixel middle, and Next, left-aligned in the right 50%. The caption spans all three in
        /// row 0, and the buttons sit in the 30-pixel row 1 whose height the caption sizing reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxDemoArea = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelDemoDescription = new System.Windows.Forms.Label();
            this.labelButtonNext = new System.Windows.Forms.Label();
            this.labelCurrentStepNumber = new System.Windows.Forms.Label();
            this.labelButtonSkip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemoArea)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxDemoArea
            // 
            this.pictureBoxDemoArea.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxDemoArea.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxDemoArea.Name = "pictureBoxDemoArea";
            this.pictureBoxDemoArea.Size = new System.Drawing.Size(100, 40);
            this.pictureBoxDemoArea.TabIndex = 1;
            this.pictureBoxDemoArea.TabStop = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Controls.Add(this.labelButtonNext, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.labelButtonSkip, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelDemoDescription, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelCurrentStepNumber, 1, 1);
            this.tableLayoutPanel.Location = new System.Drawing.Point(128, 4);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(300, 100);
            this.tableLayoutPanel.TabStop = false;
            // 
            // labelButtonNext
            // 
            this.labelButtonNext.AutoSize = false;
            this.labelButtonNext.AutoEllipsis = true;
            this.labelButtonNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelButtonNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelButtonNext.Location = new System.Drawing.Point(0, 0);
            this.labelButtonNext.Margin = new System.Windows.Forms.Padding(0);
            this.labelButtonNext.Name = "labelButtonNext";
            this.labelButtonNext.TabStop = false;
            this.labelButtonNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelButtonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelButtonNext.Text = "Next";
            this.labelButtonNext.BackColor = System.Drawing.Color.Transparent;
            // 
            // labelButtonSkip
            // 
            this.labelButtonSkip.AutoSize = false;
            this.labelButtonSkip.AutoEllipsis = true;
            this.labelButtonSkip.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelButtonSkip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelButtonSkip.Location = new System.Drawing.Point(0, 0);
            this.labelButtonSkip.Margin = new System.Windows.Forms.Padding(0);
            this.labelButtonSkip.Name = "labelButtonSkip";
            this.labelButtonSkip.TabStop = false;
            this.labelButtonSkip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelButtonSkip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelButtonSkip.Text = "Skip";
            this.labelButtonSkip.BackColor = System.Drawing.Color.Transparent;
            // 
            // labelDemoDescription
            // 
            this.labelDemoDescription.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.labelDemoDescription, 3);
            this.labelDemoDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDemoDescription.Location = new System.Drawing.Point(3, 0);
            this.labelDemoDescription.Margin = new System.Windows.Forms.Padding(2);
            this.labelDemoDescription.Name = "labelDemoDescription";
            this.labelDemoDescription.Size = new System.Drawing.Size(214, 70);
            this.labelDemoDescription.TabStop = false;
            this.labelDemoDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDemoDescription.Text = "Demo description";
            this.labelDemoDescription.BackColor = System.Drawing.Color.Transparent;
            // 
            // labelCurrentStepNumber
            // 
            this.labelCurrentStepNumber.AutoSize = false;
            this.labelCurrentStepNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCurrentStepNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCurrentStepNumber.Location = new System.Drawing.Point(0, 0);
            this.labelCurrentStepNumber.Margin = new System.Windows.Forms.Padding(0);
            this.labelCurrentStepNumber.Name = "labelCurrentStepNumber";
            this.labelCurrentStepNumber.TabStop = false;
            this.labelCurrentStepNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentStepNumber.Text = "1 / 1";
            this.labelCurrentStepNumber.BackColor = System.Drawing.Color.Transparent;
            // 
            // WalkthroughStepBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.pictureBoxDemoArea);
            this.Name = "WalkthroughStepBase";
            this.Size = new System.Drawing.Size(373, 122);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDemoArea)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
