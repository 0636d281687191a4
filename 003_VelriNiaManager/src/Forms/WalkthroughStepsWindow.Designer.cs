namespace VelriNia.Manager.Forms
{
    partial class WalkthroughStepsWindow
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
            this.walkthroughStep1 = new VelriNia.Manager.Components.Walkthroughs.WalkthroughStep1();
            this.walkthroughStep2 = new VelriNia.Manager.Components.Walkthroughs.WalkthroughStep2();
            this.walkthroughStep3 = new VelriNia.Manager.Components.Walkthroughs.WalkthroughStep3();
            this.walkthroughStep4 = new VelriNia.Manager.Components.Walkthroughs.WalkthroughStep4();
            this.walkthroughStep5 = new VelriNia.Manager.Components.Walkthroughs.WalkthroughStep5();
            this.walkthroughStepAdvancedFunctions = new VelriNia.Manager.Components.Walkthroughs.WalkthroughStepAdvancedFunctions();
            this.SuspendLayout();
            // 
            // walkthroughStep1
            // 
            this.walkthroughStep1.Location = new System.Drawing.Point(12, 12);
            this.walkthroughStep1.Margin = new System.Windows.Forms.Padding(0);
            this.walkthroughStep1.Name = "walkthroughStep1";
            this.walkthroughStep1.Size = new System.Drawing.Size(373, 122);
            this.walkthroughStep1.TabIndex = 0;
            // 
            // walkthroughStep2
            // 
            this.walkthroughStep2.Location = new System.Drawing.Point(12, 167);
            this.walkthroughStep2.Margin = new System.Windows.Forms.Padding(0);
            this.walkthroughStep2.Name = "walkthroughStep2";
            this.walkthroughStep2.Size = new System.Drawing.Size(373, 122);
            this.walkthroughStep2.TabIndex = 1;
            // 
            // walkthroughStep3
            // 
            this.walkthroughStep3.Location = new System.Drawing.Point(12, 316);
            this.walkthroughStep3.Margin = new System.Windows.Forms.Padding(0);
            this.walkthroughStep3.Name = "walkthroughStep3";
            this.walkthroughStep3.Size = new System.Drawing.Size(373, 122);
            this.walkthroughStep3.TabIndex = 2;
            // 
            // walkthroughStep4
            // 
            this.walkthroughStep4.Location = new System.Drawing.Point(12, 316);
            this.walkthroughStep4.Margin = new System.Windows.Forms.Padding(0);
            this.walkthroughStep4.Name = "walkthroughStep4";
            this.walkthroughStep4.Size = new System.Drawing.Size(373, 122);
            this.walkthroughStep4.TabIndex = 3;
            // 
            // walkthroughStep5
            // 
            this.walkthroughStep5.Location = new System.Drawing.Point(12, 316);
            this.walkthroughStep5.Margin = new System.Windows.Forms.Padding(0);
            this.walkthroughStep5.Name = "walkthroughStep5";
            this.walkthroughStep5.Size = new System.Drawing.Size(373, 122);
            this.walkthroughStep5.TabIndex = 4;
            // 
            // walkthroughStepAdvancedFunctions
            // 
            this.walkthroughStepAdvancedFunctions.Location = new System.Drawing.Point(12, 316);
            this.walkthroughStepAdvancedFunctions.Margin = new System.Windows.Forms.Padding(0);
            this.walkthroughStepAdvancedFunctions.Name = "walkthroughStepAdvancedFunctions";
            this.walkthroughStepAdvancedFunctions.Size = new System.Drawing.Size(373, 122);
            this.walkthroughStepAdvancedFunctions.TabIndex = 5;
            // 
            // WalkthroughStepsWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.walkthroughStepAdvancedFunctions);
            this.Controls.Add(this.walkthroughStep5);
            this.Controls.Add(this.walkthroughStep4);
            this.Controls.Add(this.walkthroughStep3);
            this.Controls.Add(this.walkthroughStep2);
            this.Controls.Add(this.walkthroughStep1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WalkthroughStepsWindow";
            this.ShowInTaskbar = false;
            this.Text = "WalkthroughStepsWindow";
            this.Load += new System.EventHandler(this.WalkthroughStepsWindow_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Components.Walkthroughs.WalkthroughStep1 walkthroughStep1;
        private Components.Walkthroughs.WalkthroughStep2 walkthroughStep2;
        private Components.Walkthroughs.WalkthroughStep3 walkthroughStep3;
        private Components.Walkthroughs.WalkthroughStep4 walkthroughStep4;
        private Components.Walkthroughs.WalkthroughStep5 walkthroughStep5;
        private Components.Walkthroughs.WalkthroughStepAdvancedFunctions walkthroughStepAdvancedFunctions;
    }
}
