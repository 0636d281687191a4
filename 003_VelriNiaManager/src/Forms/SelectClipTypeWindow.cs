/*
 * Shows a fixed-size dialog with four flat image buttons, one each for the Text, Rtf, Html and
 * Image entry types. Each button's Tag carries its type, so a single click handler stores it in
 * ClipType, sets DialogResult to OK and closes. A caller reads ClipType after an OK result;
 * closing by other means leaves ClipType at its default value.
 */
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;

namespace VelriNia.Manager.Forms
{
    public class SelectClipTypeWindow : Form
    {
        private IContainer components;
        private Button buttonTextType;
        private Button buttonRtfType;
        private Button buttonHtmlType;
        private Button buttonImageType;

        private EntryType _clipType;

        public EntryType ClipType
        {
            get { return _clipType; }
        }

        public SelectClipTypeWindow()
        {
            InitializeComponent();
            InitializeControls();
            ApplyCurrentLocalization();
        }

        private void InitializeControls()
        {
            InitializeButton(buttonTextType, EntryType.Text);
            InitializeButton(buttonRtfType, EntryType.Rtf);
            InitializeButton(buttonHtmlType, EntryType.Html);
            InitializeButton(buttonImageType, EntryType.Image);
        }

        /// <summary>
        /// Storing the type in Tag lets all four buttons share ButtonType_Click.
        /// </summary>
        private void InitializeButton(Button button, EntryType entryType)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.Tag = entryType;
            button.Click += ButtonType_Click;
        }

        private void ApplyCurrentLocalization()
        {
            Text = Strings.SelectNewClipType;
        }

        private void ButtonType_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown modally; the explicit Close also ends the
            // form when it was shown with Show.
            _clipType = (EntryType)((Button)sender).Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonTextType = new System.Windows.Forms.Button();
            this.buttonRtfType = new System.Windows.Forms.Button();
            this.buttonHtmlType = new System.Windows.Forms.Button();
            this.buttonImageType = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonTextType
            // 
            this.buttonTextType.BackColor = System.Drawing.Color.White;
            this.buttonTextType.BackgroundImage = global::VelriNia.Manager.Properties.Resources.button_background_text;
            this.buttonTextType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonTextType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTextType.Location = new System.Drawing.Point(12, 36);
            this.buttonTextType.Name = "buttonTextType";
            this.buttonTextType.Size = new System.Drawing.Size(70, 70);
            this.buttonTextType.TabIndex = 0;
            this.buttonTextType.UseVisualStyleBackColor = false;
            // 
            // buttonRtfType
            // 
            this.buttonRtfType.BackColor = System.Drawing.Color.White;
            this.buttonRtfType.BackgroundImage = global::VelriNia.Manager.Properties.Resources.button_background_rtf;
            this.buttonRtfType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRtfType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRtfType.Location = new System.Drawing.Point(89, 36);
            this.buttonRtfType.Name = "buttonRtfType";
            this.buttonRtfType.Size = new System.Drawing.Size(70, 70);
            this.buttonRtfType.TabIndex = 1;
            this.buttonRtfType.UseVisualStyleBackColor = false;
            // 
            // buttonHtmlType
            // 
            this.buttonHtmlType.BackColor = System.Drawing.Color.White;
            this.buttonHtmlType.BackgroundImage = global::VelriNia.Manager.Properties.Resources.button_background_html;
            this.buttonHtmlType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHtmlType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHtmlType.Location = new System.Drawing.Point(166, 36);
            this.buttonHtmlType.Name = "buttonHtmlType";
            this.buttonHtmlType.Size = new System.Drawing.Size(70, 70);
            this.buttonHtmlType.TabIndex = 2;
            this.buttonHtmlType.UseVisualStyleBackColor = false;
            // 
            // buttonImageType
            // 
            this.buttonImageType.BackColor = System.Drawing.Color.White;
            this.buttonImageType.BackgroundImage = global::VelriNia.Manager.Properties.Resources.button_background_image;
            this.buttonImageType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonImageType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonImageType.Location = new System.Drawing.Point(243, 36);
            this.buttonImageType.Name = "buttonImageType";
            this.buttonImageType.Size = new System.Drawing.Size(70, 70);
            this.buttonImageType.TabIndex = 3;
            this.buttonImageType.UseVisualStyleBackColor = false;
            // 
            // SelectClipTypeWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(328, 142);
            this.Controls.Add(this.buttonImageType);
            this.Controls.Add(this.buttonHtmlType);
            this.Controls.Add(this.buttonRtfType);
            this.Controls.Add(this.buttonTextType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectClipTypeWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Clip Editor";
            this.ResumeLayout(false);

        }
    }
}
