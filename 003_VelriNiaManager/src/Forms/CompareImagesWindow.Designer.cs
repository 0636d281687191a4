namespace VelriNia.Manager.Forms
{
    partial class CompareImagesWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareImagesWindow));
            this.pictureBoxImageResult = new System.Windows.Forms.PictureBox();
            this.trackBarImage1 = new System.Windows.Forms.TrackBar();
            this.trackBarImageResult = new System.Windows.Forms.TrackBar();
            this.trackBarImage2 = new System.Windows.Forms.TrackBar();
            this.pictureBoxColorDialog = new System.Windows.Forms.PictureBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.groupBoxDifferences = new System.Windows.Forms.GroupBox();
            this.groupBoxImage2 = new System.Windows.Forms.GroupBox();
            this.groupBoxImage1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelImage1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelImage2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelDifferences = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarImage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarImageResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorDialog)).BeginInit();
            this.panelContent.SuspendLayout();
            this.groupBoxDifferences.SuspendLayout();
            this.groupBoxImage2.SuspendLayout();
            this.groupBoxImage1.SuspendLayout();
            this.tableLayoutPanelImage1.SuspendLayout();
            this.tableLayoutPanelImage2.SuspendLayout();
            this.tableLayoutPanelDifferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxImageResult
            // 
            this.pictureBoxImageResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxImageResult.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBoxImageResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxImageResult.Location = new System.Drawing.Point(10, 65);
            this.pictureBoxImageResult.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxImageResult.Name = "pictureBoxImageResult";
            this.pictureBoxImageResult.Size = new System.Drawing.Size(664, 388);
            this.pictureBoxImageResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxImageResult.TabIndex = 2;
            this.pictureBoxImageResult.TabStop = false;
            // 
            // trackBarImage1
            // 
            this.trackBarImage1.Location = new System.Drawing.Point(3, 3);
            this.trackBarImage1.Maximum = 255;
            this.trackBarImage1.Name = "trackBarImage1";
            this.trackBarImage1.Size = new System.Drawing.Size(182, 24);
            this.trackBarImage1.SmallChange = 10;
            this.trackBarImage1.TabIndex = 13;
            this.trackBarImage1.TabStop = false;
            this.trackBarImage1.TickFrequency = 10;
            this.trackBarImage1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarImage1.Value = 255;
            this.trackBarImage1.Scroll += new System.EventHandler(this.trackBarImage1_Scroll);
            // 
            // trackBarImageResult
            // 
            this.trackBarImageResult.Location = new System.Drawing.Point(3, 3);
            this.trackBarImageResult.Maximum = 255;
            this.trackBarImageResult.Name = "trackBarImageResult";
            this.trackBarImageResult.Size = new System.Drawing.Size(139, 24);
            this.trackBarImageResult.SmallChange = 10;
            this.trackBarImageResult.TabIndex = 12;
            this.trackBarImageResult.TabStop = false;
            this.trackBarImageResult.TickFrequency = 10;
            this.trackBarImageResult.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarImageResult.Value = 255;
            this.trackBarImageResult.Scroll += new System.EventHandler(this.trackBarImageResult_Scroll);
            // 
            // trackBarImage2
            // 
            this.trackBarImage2.Location = new System.Drawing.Point(3, 3);
            this.trackBarImage2.Maximum = 255;
            this.trackBarImage2.Name = "trackBarImage2";
            this.trackBarImage2.Size = new System.Drawing.Size(182, 24);
            this.trackBarImage2.SmallChange = 10;
            this.trackBarImage2.TabIndex = 11;
            this.trackBarImage2.TabStop = false;
            this.trackBarImage2.TickFrequency = 10;
            this.trackBarImage2.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarImage2.Value = 255;
            this.trackBarImage2.Scroll += new System.EventHandler(this.trackBarImage2_Scroll);
            // 
            // pictureBoxColorDialog
            // 
            this.pictureBoxColorDialog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxColorDialog.Image = global::VelriNia.Manager.Properties.Resources.color_picker_icon;
            this.pictureBoxColorDialog.Location = new System.Drawing.Point(151, 0);
            this.pictureBoxColorDialog.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.pictureBoxColorDialog.Name = "pictureBoxColorDialog";
            this.pictureBoxColorDialog.Size = new System.Drawing.Size(32, 30);
            this.pictureBoxColorDialog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxColorDialog.TabIndex = 6;
            this.pictureBoxColorDialog.TabStop = false;
            this.pictureBoxColorDialog.Click += new System.EventHandler(this.pictureBoxColorDialog_Click);
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)  
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMessage.AutoSize = true;
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(240, 340);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(220, 37);
            this.labelMessage.TabIndex = 7;
            this.labelMessage.Text = "Please wait...";
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.groupBoxDifferences);
            this.panelContent.Controls.Add(this.groupBoxImage2);
            this.panelContent.Controls.Add(this.pictureBoxImageResult);
            this.panelContent.Controls.Add(this.groupBoxImage1);
            this.panelContent.Controls.Add(this.labelMessage);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(684, 461);
            this.panelContent.TabIndex = 14;
            // 
            // groupBoxDifferences
            // 
            this.groupBoxDifferences.Controls.Add(this.tableLayoutPanelDifferences);
            this.groupBoxDifferences.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDifferences.Location = new System.Drawing.Point(256, 6);
            this.groupBoxDifferences.Name = "groupBoxDifferences";
            this.groupBoxDifferences.Size = new System.Drawing.Size(200, 46);
            this.groupBoxDifferences.TabIndex = 2;
            this.groupBoxDifferences.TabStop = false;
            this.groupBoxDifferences.Text = "Differences (54355)";
            // 
            // groupBoxImage2
            // 
            this.groupBoxImage2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxImage2.Controls.Add(this.tableLayoutPanelImage2);
            this.groupBoxImage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.groupBoxImage2.Location = new System.Drawing.Point(472, 6);
            this.groupBoxImage2.Name = "groupBoxImage2";
            this.groupBoxImage2.Size = new System.Drawing.Size(200, 46);
            this.groupBoxImage2.TabIndex = 1;
            this.groupBoxImage2.TabStop = false;
            this.groupBoxImage2.Text = "Image 2";
            // 
            // groupBoxImage1
            // 
            this.groupBoxImage1.Controls.Add(this.tableLayoutPanelImage1);
            this.groupBoxImage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.groupBoxImage1.Location = new System.Drawing.Point(10, 6);
            this.groupBoxImage1.Name = "groupBoxImage1";
            this.groupBoxImage1.Size = new System.Drawing.Size(200, 46);
            this.groupBoxImage1.TabIndex = 0;
            this.groupBoxImage1.TabStop = false;
            this.groupBoxImage1.Text = "Image 1";
            // 
            // tableLayoutPanelImage1
            // 
            this.tableLayoutPanelImage1.ColumnCount = 1;
            this.tableLayoutPanelImage1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelImage1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelImage1.Controls.Add(this.trackBarImage1, 0, 0);
            this.tableLayoutPanelImage1.Location = new System.Drawing.Point(6, 12);
            this.tableLayoutPanelImage1.Name = "tableLayoutPanelImage1";
            this.tableLayoutPanelImage1.RowCount = 1;
            this.tableLayoutPanelImage1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelImage1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelImage1.Size = new System.Drawing.Size(188, 30);
            this.tableLayoutPanelImage1.TabIndex = 0;
            // 
            // tableLayoutPanelImage2
            // 
            this.tableLayoutPanelImage2.ColumnCount = 1;
            this.tableLayoutPanelImage2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelImage2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelImage2.Controls.Add(this.trackBarImage2, 0, 0);
            this.tableLayoutPanelImage2.Location = new System.Drawing.Point(6, 12);
            this.tableLayoutPanelImage2.Name = "tableLayoutPanelImage2";
            this.tableLayoutPanelImage2.RowCount = 1;
            this.tableLayoutPanelImage2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelImage2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelImage2.Size = new System.Drawing.Size(188, 30);
            this.tableLayoutPanelImage2.TabIndex = 0;
            // 
            // tableLayoutPanelDifferences
            // 
            this.tableLayoutPanelDifferences.ColumnCount = 2;
            this.tableLayoutPanelDifferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 76.5F));
            this.tableLayoutPanelDifferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.5F));
            this.tableLayoutPanelDifferences.Controls.Add(this.pictureBoxColorDialog, 1, 0);
            this.tableLayoutPanelDifferences.Controls.Add(this.trackBarImageResult, 0, 0);
            this.tableLayoutPanelDifferences.Location = new System.Drawing.Point(6, 12);
            this.tableLayoutPanelDifferences.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelDifferences.Name = "tableLayoutPanelDifferences";
            this.tableLayoutPanelDifferences.RowCount = 1;
            this.tableLayoutPanelDifferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDifferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelDifferences.Size = new System.Drawing.Size(190, 30);
            this.tableLayoutPanelDifferences.TabIndex = 0;
            // 
            // CompareImagesWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.panelContent);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "CompareImagesWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compare Images";
            this.Load += new System.EventHandler(this.CompareImagesWindow_Load);
            this.Resize += new System.EventHandler(this.CompareImagesWindow_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImageResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarImage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarImageResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxColorDialog)).EndInit();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.groupBoxDifferences.ResumeLayout(false);
            this.groupBoxImage2.ResumeLayout(false);
            this.groupBoxImage1.ResumeLayout(false);
            this.tableLayoutPanelImage1.ResumeLayout(false);
            this.tableLayoutPanelImage1.PerformLayout();
            this.tableLayoutPanelImage2.ResumeLayout(false);
            this.tableLayoutPanelImage2.PerformLayout();
            this.tableLayoutPanelDifferences.ResumeLayout(false);
            this.tableLayoutPanelDifferences.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxImageResult;
        private System.Windows.Forms.TrackBar trackBarImage1;
        private System.Windows.Forms.TrackBar trackBarImageResult;
        private System.Windows.Forms.TrackBar trackBarImage2;
        private System.Windows.Forms.PictureBox pictureBoxColorDialog;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.GroupBox groupBoxDifferences;
        private System.Windows.Forms.GroupBox groupBoxImage2;
        private System.Windows.Forms.GroupBox groupBoxImage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelImage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelImage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelDifferences;
    }
}
