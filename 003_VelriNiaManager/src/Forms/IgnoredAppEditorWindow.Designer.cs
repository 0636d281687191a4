namespace VelriNia.Manager.Forms
{
    partial class IgnoredAppEditorWindow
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
            this.components = new System.ComponentModel.Container();
            this.gbAppName = new System.Windows.Forms.GroupBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.gbAppPath = new System.Windows.Forms.GroupBox();
            this.buttonShowRunningApplications = new System.Windows.Forms.Button();
            this.btnShowFileDialog = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.applicationErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.gbAppName.SuspendLayout();
            this.gbAppPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applicationErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAppName
            // 
            this.gbAppName.Controls.Add(this.txtTitle);
            this.gbAppName.Location = new System.Drawing.Point(14, 8);
            this.gbAppName.Margin = new System.Windows.Forms.Padding(0);
            this.gbAppName.Name = "gbAppName";
            this.gbAppName.Padding = new System.Windows.Forms.Padding(0);
            this.gbAppName.Size = new System.Drawing.Size(364, 50);
            this.gbAppName.TabIndex = 5;
            this.gbAppName.TabStop = false;
            this.gbAppName.Text = "Title";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(18, 18);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(0);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(328, 20);
            this.txtTitle.TabIndex = 0;
            // 
            // gbAppPath
            // 
            this.gbAppPath.Controls.Add(this.buttonShowRunningApplications);
            this.gbAppPath.Controls.Add(this.btnShowFileDialog);
            this.gbAppPath.Controls.Add(this.txtPath);
            this.gbAppPath.Location = new System.Drawing.Point(14, 70);
            this.gbAppPath.Margin = new System.Windows.Forms.Padding(0);
            this.gbAppPath.Name = "gbAppPath";
            this.gbAppPath.Padding = new System.Windows.Forms.Padding(0);
            this.gbAppPath.Size = new System.Drawing.Size(364, 50);
            this.gbAppPath.TabIndex = 4;
            this.gbAppPath.TabStop = false;
            this.gbAppPath.Text = "Path";
            // 
            // buttonShowRunningApplications
            // 
            this.buttonShowRunningApplications.BackColor = System.Drawing.Color.Transparent;
            this.buttonShowRunningApplications.BackgroundImage = global::VelriNia.Manager.Properties.Resources.monitor_icon_30x30;
            this.buttonShowRunningApplications.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonShowRunningApplications.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonShowRunningApplications.FlatAppearance.BorderSize = 0;
            this.buttonShowRunningApplications.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonShowRunningApplications.Location = new System.Drawing.Point(329, 18);
            this.buttonShowRunningApplications.Name = "buttonShowRunningApplications";
            this.buttonShowRunningApplications.Size = new System.Drawing.Size(20, 20);
            this.buttonShowRunningApplications.TabIndex = 2;
            this.buttonShowRunningApplications.UseVisualStyleBackColor = false;
            this.buttonShowRunningApplications.Click += new System.EventHandler(this.buttonShowRunningApplications_Click);
            // 
            // btnShowFileDialog
            // 
            this.btnShowFileDialog.Location = new System.Drawing.Point(306, 18);
            this.btnShowFileDialog.Name = "btnShowFileDialog";
            this.btnShowFileDialog.Size = new System.Drawing.Size(20, 20);
            this.btnShowFileDialog.TabIndex = 1;
            this.btnShowFileDialog.UseVisualStyleBackColor = false;
            this.btnShowFileDialog.BackColor = System.Drawing.Color.Transparent;
            this.btnShowFileDialog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShowFileDialog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnShowFileDialog.FlatAppearance.BorderSize = 0;
            this.btnShowFileDialog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowFileDialog.BackgroundImage = global::VelriNia.Manager.Properties.Resources.search_in_folder_30x30;
            this.btnShowFileDialog.Click += new System.EventHandler(this.btnShowFileDialog_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(18, 18);
            this.txtPath.Margin = new System.Windows.Forms.Padding(0);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(272, 20);
            this.txtPath.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(303, 134);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(222, 134);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // applicationErrorProvider
            // 
            this.applicationErrorProvider.ContainerControl = this;
            // 
            // IgnoredAppEditorWindow
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 171);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbAppPath);
            this.Controls.Add(this.gbAppName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IgnoredAppEditorWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ignored Application Editor";
            this.gbAppName.ResumeLayout(false);
            this.gbAppName.PerformLayout();
            this.gbAppPath.ResumeLayout(false);
            this.gbAppPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.applicationErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox gbAppName;
        private System.Windows.Forms.GroupBox gbAppPath;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Button btnShowFileDialog;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.ErrorProvider applicationErrorProvider;
        private System.Windows.Forms.Button buttonShowRunningApplications;
    }
}
