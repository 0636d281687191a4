namespace VelriNia.Manager.Forms
{
    partial class ImageDiffWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageDiffWindow));
            this.listViewContentData = new VelriNia.Manager.Components.ListViewEx();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // listViewContentData
            // 
            this.listViewContentData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewContentData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewContentData.CurrentFolderClipModel = null;
            this.listViewContentData.FullRowSelect = true;
            this.listViewContentData.GridLines = true;
            this.listViewContentData.HideSelection = false;
            this.listViewContentData.Location = new System.Drawing.Point(0, 0);
            this.listViewContentData.Margin = new System.Windows.Forms.Padding(0);
            this.listViewContentData.MultiSelect = false;
            this.listViewContentData.Name = "listViewContentData";
            this.listViewContentData.Scrollable = false;
            this.listViewContentData.Size = new System.Drawing.Size(1013, 130);
            this.listViewContentData.TabIndex = 2;
            this.listViewContentData.UseCompatibleStateImageBehavior = false;
            this.listViewContentData.View = System.Windows.Forms.View.Details;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(0, 130);
            this.progressBar.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(1013, 3);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            this.progressBar.TabStop = false;
            // 
            // ImageDiffWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(760, 494);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.listViewContentData);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ImageDiffWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Image Diff";
            this.Load += new System.EventHandler(this.ImageDiffWindow_Load);
            this.Resize += new System.EventHandler(this.ImageDiffWindow_Resize);
            this.ResumeLayout(false);
        }

        private VelriNia.Manager.Components.ListViewEx listViewContentData;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
