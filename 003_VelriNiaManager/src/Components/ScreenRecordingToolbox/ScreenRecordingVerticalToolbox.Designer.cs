namespace VelriNia.Manager.Components.ScreenRecordingToolbox
{
    partial class ScreenRecordingVerticalToolbox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.PictureBox pictureBoxPausePlay;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.PictureBox pictureBoxStop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.pictureBoxPausePlay = new System.Windows.Forms.PictureBox();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.pictureBoxStop = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPausePlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStop)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxClose.Location = new System.Drawing.Point(1, 209);
            this.pictureBoxClose.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxClose.TabIndex = 8;
            this.pictureBoxClose.TabStop = false;
            // 
            // pictureBoxPausePlay
            // 
            this.pictureBoxPausePlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPausePlay.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxPausePlay.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.pictureBoxPausePlay.Name = "pictureBoxPausePlay";
            this.pictureBoxPausePlay.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxPausePlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPausePlay.TabIndex = 9;
            this.pictureBoxPausePlay.TabStop = false;
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.Location = new System.Drawing.Point(1, 82);
            this.pictureBoxProgress.Margin = new System.Windows.Forms.Padding(3, 1, 0, 0);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(32, 130);
            this.pictureBoxProgress.TabIndex = 11;
            this.pictureBoxProgress.TabStop = false;
            // 
            // pictureBoxStop
            // 
            this.pictureBoxStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxStop.Location = new System.Drawing.Point(1, 39);
            this.pictureBoxStop.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.pictureBoxStop.Name = "pictureBoxStop";
            this.pictureBoxStop.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxStop.TabIndex = 10;
            this.pictureBoxStop.TabStop = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel.Controls.Add(this.pictureBoxClose, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxStop, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxPausePlay, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.pictureBoxProgress, 0, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(38, 246);
            this.tableLayoutPanel.TabIndex = 13;
            // 
            // ScreenRecordingVerticalToolbox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Red;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ScreenRecordingVerticalToolbox";
            this.Size = new System.Drawing.Size(44, 252);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPausePlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStop)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
