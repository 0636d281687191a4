using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    partial class ClipViewerWindow
    {
        //* Required designer variable.
        private IContainer components = null;

        //* Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region *** Windows Form Designer generated code ***

        /// <summary>
        /// This method is required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipViewerWindow));
            this.webBrowserClipViewer = new System.Windows.Forms.WebBrowser();
            this.pictureBoxClipViewer = new System.Windows.Forms.PictureBox();
            this.panelControlsContainer = new System.Windows.Forms.Panel();
            this.panelScintillaViewer = new System.Windows.Forms.Panel();
            this.richTextBoxClipViewer = new VelriNia.Manager.Components.RichTextBoxEx();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelToolbar = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxColorPicker = new System.Windows.Forms.PictureBox();
            this.textBoxDashboardInformation = new System.Windows.Forms.TextBox();
            this.linkLabelDashboard = new System.Windows.Forms.LinkLabel();
            this.lblZoomPercentages = new System.Windows.Forms.Label();
            this.trackBarZooming = new System.Windows.Forms.TrackBar();
            this.pictureBoxArrowLeft = new VelriNia.Manager.Components.PictureBoxEx();
            this.pictureBoxArrowRight = new VelriNia.Manager.Components.PictureBoxEx();
            this.pictureBoxEdit = new VelriNia.Manager.Components.PictureBoxEx();
            this.pictureBoxOpenWith = new VelriNia.Manager.Components.PictureBoxEx();
            this.pictureBoxRemove = new VelriNia.Manager.Components.PictureBoxEx();
            this.pictureBoxCopyClip = new VelriNia.Manager.Components.PictureBoxEx();
            this.toolTipZoomPercentageText = new System.Windows.Forms.ToolTip(this.components);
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenWith)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopyClip)).BeginInit();
            this.SuspendLayout();
            // 
            // webBrowserClipViewer
            // 
            this.webBrowserClipViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserClipViewer.Location = new System.Drawing.Point(0, 0);
            this.webBrowserClipViewer.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserClipViewer.Name = "webBrowserClipViewer";
            this.webBrowserClipViewer.ScriptErrorsSuppressed = true;
            this.webBrowserClipViewer.Size = new System.Drawing.Size(782, 378);
            this.webBrowserClipViewer.TabIndex = 3;
            this.webBrowserClipViewer.TabStop = false;
            // 
            // pictureBoxClipViewer
            // 
            this.pictureBoxClipViewer.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxClipViewer.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxClipViewer.Name = "pictureBoxClipViewer";
            this.pictureBoxClipViewer.Size = new System.Drawing.Size(100, 100);
            this.pictureBoxClipViewer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxClipViewer.TabIndex = 2;
            this.pictureBoxClipViewer.TabStop = false;
            this.pictureBoxClipViewer.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PictureBoxClipViewer_MouseWheel);
            // 
            // panelControlsContainer
            // 
            this.panelControlsContainer.AutoScroll = true;
            this.panelControlsContainer.BackColor = System.Drawing.SystemColors.Window;
            this.panelControlsContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelControlsContainer.Controls.Add(this.panelScintillaViewer);
            this.panelControlsContainer.Controls.Add(this.richTextBoxClipViewer);
            this.panelControlsContainer.Controls.Add(this.pictureBoxClipViewer);
            this.panelControlsContainer.Controls.Add(this.webBrowserClipViewer);
            this.panelControlsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlsContainer.Location = new System.Drawing.Point(0, 0);
            this.panelControlsContainer.Name = "panelControlsContainer";
            this.panelControlsContainer.Size = new System.Drawing.Size(784, 380);
            this.panelControlsContainer.TabIndex = 0;
            // 
            // panelScintillaViewer
            // 
            this.panelScintillaViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScintillaViewer.Location = new System.Drawing.Point(0, 0);
            this.panelScintillaViewer.Name = "panelScintillaViewer";
            this.panelScintillaViewer.Size = new System.Drawing.Size(782, 378);
            this.panelScintillaViewer.TabIndex = 0;
            // 
            // richTextBoxClipViewer
            // 
            this.richTextBoxClipViewer.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBoxClipViewer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxClipViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxClipViewer.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxClipViewer.Name = "richTextBoxClipViewer";
            this.richTextBoxClipViewer.ReadOnly = true;
            this.richTextBoxClipViewer.Size = new System.Drawing.Size(782, 378);
            this.richTextBoxClipViewer.TabIndex = 1;
            this.richTextBoxClipViewer.TabStop = false;
            this.richTextBoxClipViewer.Text = "";
            this.richTextBoxClipViewer.WordWrap = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(10, 10);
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
            this.splitContainer.Size = new System.Drawing.Size(784, 536);
            this.splitContainer.SplitterDistance = 380;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.TabStop = false;
            this.splitContainer.Resize += new System.EventHandler(this.SplitContainer_Resize);
            // 
            // tableLayoutPanelToolbar
            // 
            this.tableLayoutPanelToolbar.ColumnCount = 11;
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelToolbar.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxColorPicker, 10, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.textBoxDashboardInformation, 0, 1);
            this.tableLayoutPanelToolbar.Controls.Add(this.linkLabelDashboard, 0, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.lblZoomPercentages, 9, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.trackBarZooming, 8, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxArrowLeft, 2, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxArrowRight, 3, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxEdit, 4, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxOpenWith, 5, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxRemove, 6, 0);
            this.tableLayoutPanelToolbar.Controls.Add(this.pictureBoxCopyClip, 7, 0);
            this.tableLayoutPanelToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelToolbar.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelToolbar.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelToolbar.Name = "tableLayoutPanelToolbar";
            this.tableLayoutPanelToolbar.RowCount = 2;
            this.tableLayoutPanelToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelToolbar.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelToolbar.Size = new System.Drawing.Size(784, 152);
            this.tableLayoutPanelToolbar.TabIndex = 0;
            // 
            // pictureBoxColorPicker
            // 
            this.pictureBoxColorPicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxColorPicker.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxColorPicker.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxColorPicker.Image = global::VelriNia.Manager.Properties.Resources.color_picker_icon;
            this.pictureBoxColorPicker.Location = new System.Drawing.Point(762, 0);
            this.pictureBoxColorPicker.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxColorPicker.Name = "pictureBoxColorPicker";
            this.pictureBoxColorPicker.Size = new System.Drawing.Size(22, 22);
            this.pictureBoxColorPicker.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxColorPicker.TabIndex = 0;
            this.pictureBoxColorPicker.TabStop = false;
            this.pictureBoxColorPicker.Click += new System.EventHandler(this.PictureBoxColorPicker_Click);
            // 
            // textBoxDashboardInformation
            // 
            this.textBoxDashboardInformation.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBoxDashboardInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelToolbar.SetColumnSpan(this.textBoxDashboardInformation, 11);
            this.textBoxDashboardInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDashboardInformation.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Bold);
            this.textBoxDashboardInformation.Location = new System.Drawing.Point(2, 28);
            this.textBoxDashboardInformation.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxDashboardInformation.Multiline = true;
            this.textBoxDashboardInformation.Name = "textBoxDashboardInformation";
            this.textBoxDashboardInformation.ReadOnly = true;
            this.textBoxDashboardInformation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDashboardInformation.Size = new System.Drawing.Size(780, 122);
            this.textBoxDashboardInformation.TabIndex = 1;
            this.textBoxDashboardInformation.TabStop = false;
            // 
            // linkLabelDashboard
            // 
            this.linkLabelDashboard.AutoSize = true;
            this.linkLabelDashboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabelDashboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelDashboard.Image = global::VelriNia.Manager.Properties.Resources.arrowUp;
            this.linkLabelDashboard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkLabelDashboard.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelDashboard.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.linkLabelDashboard.Location = new System.Drawing.Point(4, 4);
            this.linkLabelDashboard.Margin = new System.Windows.Forms.Padding(4, 4, 0, 0);
            this.linkLabelDashboard.Name = "linkLabelDashboard";
            this.linkLabelDashboard.Size = new System.Drawing.Size(113, 13);
            this.linkLabelDashboard.TabIndex = 1;
            this.linkLabelDashboard.TabStop = true;
            this.linkLabelDashboard.Tag = true;
            this.linkLabelDashboard.Text = "   Show dashboard";
            this.linkLabelDashboard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabelDashboard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelAdditionalInformation_LinkClicked);
            // 
            // lblZoomPercentages
            // 
            this.lblZoomPercentages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoomPercentages.AutoSize = true;
            this.lblZoomPercentages.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoomPercentages.Location = new System.Drawing.Point(717, 4);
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
            this.trackBarZooming.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarZooming.Location = new System.Drawing.Point(611, 3);
            this.trackBarZooming.Maximum = 20;
            this.trackBarZooming.Name = "trackBarZooming";
            this.trackBarZooming.Size = new System.Drawing.Size(100, 20);
            this.trackBarZooming.SmallChange = 10;
            this.trackBarZooming.TabIndex = 8;
            this.trackBarZooming.TickFrequency = 10;
            this.trackBarZooming.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarZooming.Value = 20;
            this.trackBarZooming.Scroll += new System.EventHandler(this.trackBarZooming_Scroll);
            // 
            // pictureBoxArrowLeft
            // 
            this.pictureBoxArrowLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxArrowLeft.Image = global::VelriNia.Manager.Properties.Resources.arrow_left;
            this.pictureBoxArrowLeft.Location = new System.Drawing.Point(282, 0);
            this.pictureBoxArrowLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxArrowLeft.Name = "pictureBoxArrowLeft";
            this.pictureBoxArrowLeft.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxArrowLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxArrowLeft.TabIndex = 2;
            this.pictureBoxArrowLeft.Click += new System.EventHandler(this.PictureBoxArrow_Click);
            this.pictureBoxArrowLeft.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PictureBoxArrow_PreviewKeyDown);
            // 
            // pictureBoxArrowRight
            // 
            this.pictureBoxArrowRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxArrowRight.Image = global::VelriNia.Manager.Properties.Resources.arrow_right;
            this.pictureBoxArrowRight.Location = new System.Drawing.Point(322, 0);
            this.pictureBoxArrowRight.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxArrowRight.Name = "pictureBoxArrowRight";
            this.pictureBoxArrowRight.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxArrowRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxArrowRight.TabIndex = 3;
            this.pictureBoxArrowRight.Click += new System.EventHandler(this.PictureBoxArrow_Click);
            this.pictureBoxArrowRight.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PictureBoxArrow_PreviewKeyDown);
            // 
            // pictureBoxEdit
            // 
            this.pictureBoxEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxEdit.Image = global::VelriNia.Manager.Properties.Resources.edit_button_icon_22x22;
            this.pictureBoxEdit.Location = new System.Drawing.Point(362, 0);
            this.pictureBoxEdit.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxEdit.Name = "pictureBoxEdit";
            this.pictureBoxEdit.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxEdit.TabIndex = 4;
            // 
            // pictureBoxOpenWith
            // 
            this.pictureBoxOpenWith.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxOpenWith.Image = global::VelriNia.Manager.Properties.Resources.openwith_button_icon_22x22;
            this.pictureBoxOpenWith.Location = new System.Drawing.Point(402, 0);
            this.pictureBoxOpenWith.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxOpenWith.Name = "pictureBoxOpenWith";
            this.pictureBoxOpenWith.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxOpenWith.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxOpenWith.TabIndex = 5;
            // 
            // pictureBoxRemove
            // 
            this.pictureBoxRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxRemove.Image = global::VelriNia.Manager.Properties.Resources.trash_button_icon_22x22;
            this.pictureBoxRemove.Location = new System.Drawing.Point(442, 0);
            this.pictureBoxRemove.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxRemove.Name = "pictureBoxRemove";
            this.pictureBoxRemove.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxRemove.TabIndex = 6;
            // 
            // pictureBoxCopyClip
            // 
            this.pictureBoxCopyClip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxCopyClip.Image = global::VelriNia.Manager.Properties.Resources.copy_clip_button_icon_22x22;
            this.pictureBoxCopyClip.Location = new System.Drawing.Point(482, 0);
            this.pictureBoxCopyClip.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxCopyClip.Name = "pictureBoxCopyClip";
            this.pictureBoxCopyClip.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxCopyClip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCopyClip.TabIndex = 7;
            // 
            // ClipViewerWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(804, 556);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ClipViewerWindow";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clip Viewer";
            this.Shown += new System.EventHandler(this.ClipViewerWindow_Shown);
            this.Resize += new System.EventHandler(this.ClipViewerWindow_Resize);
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenWith)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopyClip)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Components.RichTextBoxEx richTextBoxClipViewer;
        private WebBrowser webBrowserClipViewer;
        private PictureBox pictureBoxClipViewer;
        private Panel panelControlsContainer;
        private SplitContainer splitContainer;
        private LinkLabel linkLabelDashboard;
        private PictureBox pictureBoxColorPicker;
        private TableLayoutPanel tableLayoutPanelToolbar;
        private Components.PictureBoxEx pictureBoxArrowLeft;
        private Components.PictureBoxEx pictureBoxArrowRight;
        private Components.PictureBoxEx pictureBoxEdit;
        private Components.PictureBoxEx pictureBoxOpenWith;
        private Components.PictureBoxEx pictureBoxRemove;
        private Components.PictureBoxEx pictureBoxCopyClip;

        private TextBox textBoxDashboardInformation;
        private Label lblZoomPercentages;
        private ToolTip toolTipZoomPercentageText;
        private TrackBar trackBarZooming;
        private Panel panelScintillaViewer;
    }
}
