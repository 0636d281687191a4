namespace VelriNia.Manager.Components.Walkthroughs
{
    partial class Walkthrough7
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTooltip1 = new System.Windows.Forms.Panel();
            this.pictureBoxRightTooltip1 = new System.Windows.Forms.PictureBox();
            this.lblTextTooltip1a = new System.Windows.Forms.Label();
            this.pictureBoxTooltip1 = new System.Windows.Forms.PictureBox();
            this.lblTextTooltip1b = new System.Windows.Forms.Label();
            this.panelTooltip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTooltip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTooltip1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTooltip1
            // 
            this.panelTooltip1.AutoSize = true;
            this.panelTooltip1.Controls.Add(this.lblTextTooltip1b);
            this.panelTooltip1.Controls.Add(this.pictureBoxRightTooltip1);
            this.panelTooltip1.Controls.Add(this.lblTextTooltip1a);
            this.panelTooltip1.Location = new System.Drawing.Point(3, 42);
            this.panelTooltip1.Margin = new System.Windows.Forms.Padding(0);
            this.panelTooltip1.Name = "panelTooltip1";
            this.panelTooltip1.Size = new System.Drawing.Size(366, 77);
            this.panelTooltip1.TabIndex = 3;
            // 
            // pictureBoxRightTooltip1
            // 
            this.pictureBoxRightTooltip1.Image = global::VelriNia.Manager.Properties.Resources.arrow_right_tooltip;
            this.pictureBoxRightTooltip1.Location = new System.Drawing.Point(330, 0);
            this.pictureBoxRightTooltip1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxRightTooltip1.Name = "pictureBoxRightTooltip1";
            this.pictureBoxRightTooltip1.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxRightTooltip1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxRightTooltip1.TabIndex = 1;
            this.pictureBoxRightTooltip1.TabStop = false;
            // 
            // lblTextTooltip1a
            // 
            this.lblTextTooltip1a.AutoSize = true;
            this.lblTextTooltip1a.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextTooltip1a.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTextTooltip1a.Location = new System.Drawing.Point(28, 3);
            this.lblTextTooltip1a.Margin = new System.Windows.Forms.Padding(0, 0, 3, 23);
            this.lblTextTooltip1a.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblTextTooltip1a.Name = "lblTextTooltip1a";
            this.lblTextTooltip1a.Size = new System.Drawing.Size(77, 24);
            this.lblTextTooltip1a.TabIndex = 0;
            this.lblTextTooltip1a.Text = "Tooltip1";
            // 
            // pictureBoxTooltip1
            // 
            this.pictureBoxTooltip1.Image = global::VelriNia.Manager.Properties.Resources.Walkthrough7Tooltip1;
            this.pictureBoxTooltip1.Location = new System.Drawing.Point(372, 15);
            this.pictureBoxTooltip1.Name = "pictureBoxTooltip1";
            this.pictureBoxTooltip1.Size = new System.Drawing.Size(390, 521);
            this.pictureBoxTooltip1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxTooltip1.TabIndex = 4;
            this.pictureBoxTooltip1.TabStop = false;
            // 
            // lblTextTooltip1b
            // 
            this.lblTextTooltip1b.AutoSize = true;
            this.lblTextTooltip1b.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblTextTooltip1b.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTextTooltip1b.Location = new System.Drawing.Point(24, 35);
            this.lblTextTooltip1b.Margin = new System.Windows.Forms.Padding(3, 0, 3, 25);
            this.lblTextTooltip1b.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblTextTooltip1b.Name = "lblTextTooltip1b";
            this.lblTextTooltip1b.Size = new System.Drawing.Size(59, 17);
            this.lblTextTooltip1b.TabIndex = 2;
            this.lblTextTooltip1b.Text = "Tooltip1";
            // 
            // Walkthrough7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxTooltip1);
            this.Controls.Add(this.panelTooltip1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Walkthrough7";
            this.Size = new System.Drawing.Size(770, 549);
            this.panelTooltip1.ResumeLayout(false);
            this.panelTooltip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTooltip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTooltip1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panelTooltip1;
        private System.Windows.Forms.PictureBox pictureBoxRightTooltip1;
        private System.Windows.Forms.Label lblTextTooltip1a;
        private System.Windows.Forms.PictureBox pictureBoxTooltip1;
        private System.Windows.Forms.Label lblTextTooltip1b;
    }
}
