namespace VelriNia.Manager.Components.Walkthroughs
{
    partial class Walkthrough3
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
            this.panelTooltip1 = new System.Windows.Forms.Panel();
            this.pictureBoxRightTooltip1 = new System.Windows.Forms.PictureBox();
            this.lblTextTooltip1 = new System.Windows.Forms.Label();
            this.pictureBoxTooltip1 = new System.Windows.Forms.PictureBox();
            this.panelTooltip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTooltip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTooltip1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTooltip1
            // 
            this.panelTooltip1.AutoSize = true;
            this.panelTooltip1.Controls.Add(this.pictureBoxRightTooltip1);
            this.panelTooltip1.Controls.Add(this.lblTextTooltip1);
            this.panelTooltip1.Location = new System.Drawing.Point(173, 314);
            this.panelTooltip1.Margin = new System.Windows.Forms.Padding(0);
            this.panelTooltip1.Name = "panelTooltip1";
            this.panelTooltip1.Size = new System.Drawing.Size(170, 50);
            this.panelTooltip1.TabIndex = 3;
            // 
            // pictureBoxRightTooltip1
            // 
            this.pictureBoxRightTooltip1.Image = global::VelriNia.Manager.Properties.Resources.arrow_up_tooltip;
            this.pictureBoxRightTooltip1.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxRightTooltip1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxRightTooltip1.Name = "pictureBoxRightTooltip1";
            this.pictureBoxRightTooltip1.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxRightTooltip1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxRightTooltip1.TabIndex = 1;
            this.pictureBoxRightTooltip1.TabStop = false;
            // 
            // lblTextTooltip1
            // 
            this.lblTextTooltip1.AutoSize = true;
            this.lblTextTooltip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextTooltip1.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTextTooltip1.Location = new System.Drawing.Point(52, 3);
            this.lblTextTooltip1.Margin = new System.Windows.Forms.Padding(0, 0, 21, 23);
            this.lblTextTooltip1.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblTextTooltip1.Name = "lblTextTooltip1";
            this.lblTextTooltip1.Size = new System.Drawing.Size(77, 24);
            this.lblTextTooltip1.TabIndex = 0;
            this.lblTextTooltip1.Text = "Tooltip1";
            // 
            // pictureBoxTooltip1
            // 
            this.pictureBoxTooltip1.Image = global::VelriNia.Manager.Properties.Resources.Walkthrough3Tooltip1;
            this.pictureBoxTooltip1.Location = new System.Drawing.Point(14, 15);
            this.pictureBoxTooltip1.Name = "pictureBoxTooltip1";
            this.pictureBoxTooltip1.Size = new System.Drawing.Size(360, 266);
            this.pictureBoxTooltip1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxTooltip1.TabIndex = 4;
            this.pictureBoxTooltip1.TabStop = false;
            // 
            // Walkthrough3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxTooltip1);
            this.Controls.Add(this.panelTooltip1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Walkthrough3";
            this.Size = new System.Drawing.Size(591, 401);
            this.panelTooltip1.ResumeLayout(false);
            this.panelTooltip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTooltip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTooltip1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelTooltip1;
        private System.Windows.Forms.PictureBox pictureBoxRightTooltip1;
        private System.Windows.Forms.Label lblTextTooltip1;
        private System.Windows.Forms.PictureBox pictureBoxTooltip1;
    }
}
