namespace VelriNia.Manager.Components.Walkthroughs
{
    partial class Walkthrough2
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
            this.lblTextTooltip1 = new System.Windows.Forms.Label();
            this.pictureBoxTooltip1 = new System.Windows.Forms.PictureBox();
            this.pictureBoxTooltip2 = new System.Windows.Forms.PictureBox();
            this.panelTooltip2 = new System.Windows.Forms.Panel();
            this.pictureBoxUpTooltip2 = new System.Windows.Forms.PictureBox();
            this.lblTextTooltip2 = new System.Windows.Forms.Label();
            this.panelTooltip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTooltip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTooltip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTooltip2)).BeginInit();
            this.panelTooltip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpTooltip2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTooltip1
            // 
            this.panelTooltip1.AutoSize = true;
            this.panelTooltip1.Controls.Add(this.pictureBoxRightTooltip1);
            this.panelTooltip1.Controls.Add(this.lblTextTooltip1);
            this.panelTooltip1.Location = new System.Drawing.Point(209, 16);
            this.panelTooltip1.Margin = new System.Windows.Forms.Padding(0);
            this.panelTooltip1.Name = "panelTooltip1";
            this.panelTooltip1.Size = new System.Drawing.Size(170, 50);
            this.panelTooltip1.TabIndex = 5;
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
            this.pictureBoxTooltip1.Location = new System.Drawing.Point(23, 16);
            this.pictureBoxTooltip1.Name = "pictureBoxTooltip1";
            this.pictureBoxTooltip1.Size = new System.Drawing.Size(150, 30);
            this.pictureBoxTooltip1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxTooltip1.TabIndex = 6;
            this.pictureBoxTooltip1.TabStop = false;
            // 
            // pictureBoxTooltip2
            // 
            this.pictureBoxTooltip2.Location = new System.Drawing.Point(23, 91);
            this.pictureBoxTooltip2.Name = "pictureBoxTooltip2";
            this.pictureBoxTooltip2.Size = new System.Drawing.Size(150, 30);
            this.pictureBoxTooltip2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxTooltip2.TabIndex = 8;
            this.pictureBoxTooltip2.TabStop = false;
            // 
            // panelTooltip2
            // 
            this.panelTooltip2.AutoSize = true;
            this.panelTooltip2.Controls.Add(this.pictureBoxUpTooltip2);
            this.panelTooltip2.Controls.Add(this.lblTextTooltip2);
            this.panelTooltip2.Location = new System.Drawing.Point(209, 91);
            this.panelTooltip2.Margin = new System.Windows.Forms.Padding(0);
            this.panelTooltip2.Name = "panelTooltip2";
            this.panelTooltip2.Size = new System.Drawing.Size(170, 50);
            this.panelTooltip2.TabIndex = 7;
            // 
            // pictureBoxUpTooltip2
            // 
            this.pictureBoxUpTooltip2.Image = global::VelriNia.Manager.Properties.Resources.arrow_up_tooltip;
            this.pictureBoxUpTooltip2.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxUpTooltip2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxUpTooltip2.Name = "pictureBoxUpTooltip2";
            this.pictureBoxUpTooltip2.Size = new System.Drawing.Size(36, 36);
            this.pictureBoxUpTooltip2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxUpTooltip2.TabIndex = 1;
            this.pictureBoxUpTooltip2.TabStop = false;
            // 
            // lblTextTooltip2
            // 
            this.lblTextTooltip2.AutoSize = true;
            this.lblTextTooltip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextTooltip2.ForeColor = System.Drawing.SystemColors.Window;
            this.lblTextTooltip2.Location = new System.Drawing.Point(52, 3);
            this.lblTextTooltip2.Margin = new System.Windows.Forms.Padding(0, 0, 21, 23);
            this.lblTextTooltip2.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblTextTooltip2.Name = "lblTextTooltip2";
            this.lblTextTooltip2.Size = new System.Drawing.Size(77, 24);
            this.lblTextTooltip2.TabIndex = 0;
            this.lblTextTooltip2.Text = "Tooltip2";
            // 
            // Walkthrough2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxTooltip2);
            this.Controls.Add(this.panelTooltip2);
            this.Controls.Add(this.pictureBoxTooltip1);
            this.Controls.Add(this.panelTooltip1);
            this.Name = "Walkthrough2";
            this.Size = new System.Drawing.Size(497, 162);
            this.panelTooltip1.ResumeLayout(false);
            this.panelTooltip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRightTooltip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTooltip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTooltip2)).EndInit();
            this.panelTooltip2.ResumeLayout(false);
            this.panelTooltip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUpTooltip2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxTooltip1;
        private System.Windows.Forms.Panel panelTooltip1;
        private System.Windows.Forms.PictureBox pictureBoxRightTooltip1;
        private System.Windows.Forms.Label lblTextTooltip1;
        private System.Windows.Forms.PictureBox pictureBoxTooltip2;
        private System.Windows.Forms.Panel panelTooltip2;
        private System.Windows.Forms.PictureBox pictureBoxUpTooltip2;
        private System.Windows.Forms.Label lblTextTooltip2;
    }
}
