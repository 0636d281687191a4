namespace VelriNia.Manager.Forms
{
    partial class ClipEditorWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private VelriNia.Manager.Components.TabControlEx.TabControlEx tabControlEx;

        private System.Windows.Forms.ImageList imageListTabPage;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClipEditorWindow));
            this.tabControlEx = new VelriNia.Manager.Components.TabControlEx.TabControlEx();
            this.imageListTabPage = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // tabControlEx
            // 
            this.tabControlEx.AllowDrop = true;
            this.tabControlEx.DisplayStyle = VelriNia.Manager.Components.TabControlEx.TabStyle.Chrome;
            this.tabControlEx.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabControlEx.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.tabControlEx.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tabControlEx.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.tabControlEx.DisplayStyleProvider.CloserColorActive = System.Drawing.Color.White;
            this.tabControlEx.DisplayStyleProvider.FocusTrack = false;
            this.tabControlEx.DisplayStyleProvider.HotTrack = true;
            this.tabControlEx.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tabControlEx.DisplayStyleProvider.Opacity = 1F;
            this.tabControlEx.DisplayStyleProvider.Overlap = 16;
            this.tabControlEx.DisplayStyleProvider.Padding = new System.Drawing.Point(7, 5);
            this.tabControlEx.DisplayStyleProvider.Radius = 16;
            this.tabControlEx.DisplayStyleProvider.ShowTabCloser = true;
            this.tabControlEx.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.tabControlEx.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabControlEx.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabControlEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlEx.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControlEx.HotTrack = true;
            this.tabControlEx.ImageList = this.imageListTabPage;
            this.tabControlEx.ItemSize = new System.Drawing.Size(300, 28);
            this.tabControlEx.Location = new System.Drawing.Point(0, 0);
            this.tabControlEx.ManagerWindow = null;
            this.tabControlEx.Name = "tabControlEx";
            this.tabControlEx.SelectedIndex = 0;
            this.tabControlEx.ShowToolTips = true;
            this.tabControlEx.Size = new System.Drawing.Size(844, 561);
            this.tabControlEx.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlEx.TabIndex = 41;
            // 
            // imageListTabPage
            // 
            this.imageListTabPage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabPage.ImageStream")));
            this.imageListTabPage.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabPage.Images.SetKeyName(0, "text_icon.png");
            this.imageListTabPage.Images.SetKeyName(1, "text_rich.png");
            this.imageListTabPage.Images.SetKeyName(2, "google-doc.png");
            this.imageListTabPage.Images.SetKeyName(3, "image_icon.png");
            this.imageListTabPage.Images.SetKeyName(4, "files.png");
            // 
            // ClipEditorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(844, 561);
            this.Controls.Add(this.tabControlEx);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 320);
            this.Name = "ClipEditorWindow";
            this.Text = "Clip Editor";
            this.ResizeEnd += new System.EventHandler(this.ClipEditorWindow_ResizeEnd);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
