using System.Drawing;
using System.Windows.Forms;

namespace VelriNia.Pastebin
{
    partial class PasteSettingsWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ErrorProvider errorProviderTextBoxUsername;
        private System.Windows.Forms.ErrorProvider errorProviderTextBoxPassword;
        private System.Windows.Forms.GroupBox groupBoxLoginForm;
        private System.Windows.Forms.PictureBox pictureBoxCloseLoginForm;
        private System.Windows.Forms.Label labelLoginFormMessage;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.PictureBox pictureBoxPassportShowHide;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.Button buttonLogin;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.LinkLabel linkLabelLogin;
        private System.Windows.Forms.Label labelAdditionalInfomation;
        private System.Windows.Forms.LinkLabel linkLabelSignUp;
        private System.Windows.Forms.PictureBox pictureBoxInfoIcon;
        private System.Windows.Forms.GroupBox groupBoxOptionalPasteSettings;
        private System.Windows.Forms.PictureBox pictureBoxSeparator;
        private System.Windows.Forms.ComboBox comboBoxSyntaxHighlighting;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.ComboBox comboBoxPasteExpiration;
        private System.Windows.Forms.CheckBox checkBoxPasteAsGuest;
        private System.Windows.Forms.ComboBox comboBoxPasteExposure;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.ComboBox comboBoxFolder;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelPasteNameTitle;
        private System.Windows.Forms.TextBox textBoxPasteNameTitle;
        private System.Windows.Forms.Label labelSyntaxHighlighting;
        private System.Windows.Forms.Label labelPasteExposure;
        private System.Windows.Forms.Label labelPasteExpiration;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasteSettingsWindow));
            errorProviderTextBoxUsername = new ErrorProvider(components);
            errorProviderTextBoxPassword = new ErrorProvider(components);
            pictureBoxCloseLoginForm = new PictureBox();
            labelLoginFormMessage = new Label();
            groupBoxLoginForm = new GroupBox();
            textBoxUsername = new TextBox();
            pictureBoxPassportShowHide = new PictureBox();
            labelUsername = new Label();
            buttonLogin = new Button();
            labelPassword = new Label();
            textBoxPassword = new TextBox();
            linkLabelLogin = new LinkLabel();
            labelAdditionalInfomation = new Label();
            linkLabelSignUp = new LinkLabel();
            pictureBoxInfoIcon = new PictureBox();
            pictureBoxSeparator = new PictureBox();
            groupBoxOptionalPasteSettings = new GroupBox();
            comboBoxSyntaxHighlighting = new ComboBox();
            labelFolder = new Label();
            comboBoxPasteExpiration = new ComboBox();
            checkBoxPasteAsGuest = new CheckBox();
            comboBoxPasteExposure = new ComboBox();
            buttonSend = new Button();
            comboBoxFolder = new ComboBox();
            buttonCancel = new Button();
            labelPasteNameTitle = new Label();
            textBoxPasteNameTitle = new TextBox();
            labelSyntaxHighlighting = new Label();
            labelPasteExposure = new Label();
            labelPasteExpiration = new Label();
            ((System.ComponentModel.ISupportInitialize)errorProviderTextBoxUsername).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProviderTextBoxPassword).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCloseLoginForm).BeginInit();
            groupBoxLoginForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxPassportShowHide).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxInfoIcon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSeparator).BeginInit();
            groupBoxOptionalPasteSettings.SuspendLayout();
            SuspendLayout();
            // 
            // errorProviderTextBoxUsername
            // 
            this.errorProviderTextBoxUsername.ContainerControl = this;
            // 
            // errorProviderTextBoxPassword
            // 
            this.errorProviderTextBoxPassword.ContainerControl = this;
            // 
            // pictureBoxCloseLoginForm
            // 
            pictureBoxCloseLoginForm.Cursor = Cursors.Hand;
            pictureBoxCloseLoginForm.Image = (Image)resources.GetObject("pictureBoxCloseLoginForm.Image");
            pictureBoxCloseLoginForm.InitialImage = null;
            pictureBoxCloseLoginForm.Location = new Point(290, 10);
            pictureBoxCloseLoginForm.Margin = new Padding(2);
            pictureBoxCloseLoginForm.Name = "pictureBoxCloseLoginForm";
            pictureBoxCloseLoginForm.Size = new Size(16, 16);
            pictureBoxCloseLoginForm.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxCloseLoginForm.TabStop = false;
            pictureBoxCloseLoginForm.Click += pictureBoxCloseLoginForm_Click;
            // 
            // labelLoginFormMessage
            // 
            labelLoginFormMessage.BackColor = SystemColors.Control;
            labelLoginFormMessage.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            labelLoginFormMessage.Location = new Point(52, 143);
            labelLoginFormMessage.Margin = new Padding(2, 0, 2, 0);
            labelLoginFormMessage.Name = "labelLoginFormMessage";
            labelLoginFormMessage.Size = new Size(206, 39);
            labelLoginFormMessage.TabStop = false;
            labelLoginFormMessage.Text = "Message";
            labelLoginFormMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBoxLoginForm
            // 
            groupBoxLoginForm.Controls.Add(pictureBoxCloseLoginForm);
            groupBoxLoginForm.Controls.Add(labelLoginFormMessage);
            groupBoxLoginForm.Controls.Add(textBoxUsername);
            groupBoxLoginForm.Controls.Add(pictureBoxPassportShowHide);
            groupBoxLoginForm.Controls.Add(labelUsername);
            groupBoxLoginForm.Controls.Add(buttonLogin);
            groupBoxLoginForm.Controls.Add(labelPassword);
            groupBoxLoginForm.Controls.Add(textBoxPassword);
            groupBoxLoginForm.Location = new Point(8, 4);
            groupBoxLoginForm.Margin = new Padding(2);
            groupBoxLoginForm.Name = "groupBoxLoginForm";
            groupBoxLoginForm.Padding = new Padding(2);
            groupBoxLoginForm.Size = new Size(310, 200);
            groupBoxLoginForm.TabStop = false;
            groupBoxLoginForm.Text = "Login Form";
            // 
            // textBoxUsername
            // 
            textBoxUsername.Location = new Point(112, 54);
            textBoxUsername.Margin = new Padding(2);
            textBoxUsername.Name = "textBoxUsername";
            textBoxUsername.Size = new Size(147, 20);
            textBoxUsername.TabIndex = 11;
            // 
            // pictureBoxPassportShowHide
            // 
            pictureBoxPassportShowHide.Location = new Point(118, 109);
            pictureBoxPassportShowHide.Margin = new Padding(2);
            pictureBoxPassportShowHide.Name = "pictureBoxPassportShowHide";
            pictureBoxPassportShowHide.Size = new Size(20, 20);
            pictureBoxPassportShowHide.TabStop = false;
            pictureBoxPassportShowHide.Click += pictureBoxPassportShowHide_Click;
            // 
            // labelUsername
            // 
            labelUsername.Location = new Point(20, 56);
            labelUsername.Margin = new Padding(2, 0, 2, 0);
            labelUsername.Name = "labelUsername";
            labelUsername.Size = new Size(90, 13);
            labelUsername.TabStop = false;
            labelUsername.Text = "Username: ";
            labelUsername.TextAlign = ContentAlignment.MiddleRight;
            // 
            // buttonLogin
            // 
            buttonLogin.Location = new Point(174, 107);
            buttonLogin.Margin = new Padding(2);
            buttonLogin.Name = "buttonLogin";
            buttonLogin.Size = new Size(80, 22);
            buttonLogin.TabIndex = 13;
            buttonLogin.Text = "Login";
            buttonLogin.UseVisualStyleBackColor = true;
            buttonLogin.Click += buttonLogin_Click;
            // 
            // labelPassword
            // 
            labelPassword.Location = new Point(20, 83);
            labelPassword.Margin = new Padding(2, 0, 2, 0);
            labelPassword.Name = "labelPassword";
            labelPassword.Size = new Size(90, 13);
            labelPassword.TabStop = false;
            labelPassword.Text = "Password:";
            labelPassword.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new Point(112, 81);
            textBoxPassword.Margin = new Padding(2);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new Size(147, 20);
            textBoxPassword.TabIndex = 12;
            textBoxPassword.UseSystemPasswordChar = true;
            // 
            // linkLabelLogin
            // 
            linkLabelLogin.Font = new Font("Microsoft Sans Serif", 7F);
            linkLabelLogin.Location = new Point(61, 234);
            linkLabelLogin.Margin = new Padding(2, 0, 2, 0);
            linkLabelLogin.Name = "linkLabelLogin";
            linkLabelLogin.Size = new Size(75, 13);
            linkLabelLogin.TabIndex = 9;
            linkLabelLogin.TabStop = true;
            linkLabelLogin.Text = "Login";
            linkLabelLogin.LinkClicked += linkLabelLogin_LinkClicked;
            // 
            // labelAdditionalInfomation
            // 
            labelAdditionalInfomation.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Italic);
            labelAdditionalInfomation.ForeColor = SystemColors.GrayText;
            labelAdditionalInfomation.Location = new Point(27, 207);
            labelAdditionalInfomation.Margin = new Padding(2, 0, 2, 0);
            labelAdditionalInfomation.Name = "labelAdditionalInfomation";
            labelAdditionalInfomation.Size = new Size(288, 29);
            labelAdditionalInfomation.TabStop = false;
            labelAdditionalInfomation.Text = "You are currently not logged in, this means you can not edit or delete anything you paste.";
            // 
            // linkLabelSignUp
            // 
            linkLabelSignUp.Font = new Font("Microsoft Sans Serif", 7F);
            linkLabelSignUp.Location = new Point(190, 234);
            linkLabelSignUp.Margin = new Padding(2, 0, 2, 0);
            linkLabelSignUp.Name = "linkLabelSignUp";
            linkLabelSignUp.Size = new Size(75, 13);
            linkLabelSignUp.TabIndex = 10;
            linkLabelSignUp.TabStop = true;
            linkLabelSignUp.Text = " Sign Up";
            linkLabelSignUp.TextAlign = ContentAlignment.TopRight;
            linkLabelSignUp.LinkClicked += linkLabelSignUp_LinkClicked;
            // 
            // pictureBoxInfoIcon
            // 
            pictureBoxInfoIcon.Image = (Image)resources.GetObject("pictureBoxInfoIcon.Image");
            pictureBoxInfoIcon.InitialImage = null;
            pictureBoxInfoIcon.Location = new Point(11, 212);
            pictureBoxInfoIcon.Margin = new Padding(2);
            pictureBoxInfoIcon.Name = "pictureBoxInfoIcon";
            pictureBoxInfoIcon.Size = new Size(16, 16);
            pictureBoxInfoIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxInfoIcon.TabStop = false;
            // 
            // pictureBoxSeparator
            // 
            pictureBoxSeparator.BackColor = SystemColors.ControlDark;
            pictureBoxSeparator.Location = new Point(9, 163);
            pictureBoxSeparator.Margin = new Padding(2);
            pictureBoxSeparator.Name = "pictureBoxSeparator";
            pictureBoxSeparator.Size = new Size(292, 1);
            pictureBoxSeparator.TabStop = false;
            // 
            // groupBoxOptionalPasteSettings
            // 
            groupBoxOptionalPasteSettings.Controls.Add(pictureBoxSeparator);
            groupBoxOptionalPasteSettings.Controls.Add(comboBoxSyntaxHighlighting);
            groupBoxOptionalPasteSettings.Controls.Add(labelFolder);
            groupBoxOptionalPasteSettings.Controls.Add(comboBoxPasteExpiration);
            groupBoxOptionalPasteSettings.Controls.Add(checkBoxPasteAsGuest);
            groupBoxOptionalPasteSettings.Controls.Add(comboBoxPasteExposure);
            groupBoxOptionalPasteSettings.Controls.Add(buttonSend);
            groupBoxOptionalPasteSettings.Controls.Add(comboBoxFolder);
            groupBoxOptionalPasteSettings.Controls.Add(buttonCancel);
            groupBoxOptionalPasteSettings.Controls.Add(labelPasteNameTitle);
            groupBoxOptionalPasteSettings.Controls.Add(textBoxPasteNameTitle);
            groupBoxOptionalPasteSettings.Controls.Add(labelSyntaxHighlighting);
            groupBoxOptionalPasteSettings.Controls.Add(labelPasteExposure);
            groupBoxOptionalPasteSettings.Controls.Add(labelPasteExpiration);
            groupBoxOptionalPasteSettings.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            groupBoxOptionalPasteSettings.Location = new Point(8, 4);
            groupBoxOptionalPasteSettings.Margin = new Padding(2);
            groupBoxOptionalPasteSettings.Name = "groupBoxOptionalPasteSettings";
            groupBoxOptionalPasteSettings.Padding = new Padding(2);
            groupBoxOptionalPasteSettings.Size = new Size(310, 200);
            groupBoxOptionalPasteSettings.TabStop = false;
            groupBoxOptionalPasteSettings.Text = "Optional Paste Settings";
            // 
            // comboBoxSyntaxHighlighting
            // 
            comboBoxSyntaxHighlighting.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxSyntaxHighlighting.FormattingEnabled = true;
            comboBoxSyntaxHighlighting.Location = new Point(129, 22);
            comboBoxSyntaxHighlighting.Margin = new Padding(2);
            comboBoxSyntaxHighlighting.Name = "comboBoxSyntaxHighlighting";
            comboBoxSyntaxHighlighting.Size = new Size(172, 21);
            comboBoxSyntaxHighlighting.TabIndex = 1;
            // 
            // labelFolder
            // 
            labelFolder.AutoSize = true;
            labelFolder.Location = new Point(6, 96);
            labelFolder.Margin = new Padding(2, 0, 2, 0);
            labelFolder.Name = "labelFolder";
            labelFolder.Size = new Size(39, 13);
            labelFolder.TabStop = false;
            labelFolder.Text = "Folder:";
            // 
            // comboBoxPasteExpiration
            // 
            comboBoxPasteExpiration.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPasteExpiration.FormattingEnabled = true;
            comboBoxPasteExpiration.Location = new Point(129, 46);
            comboBoxPasteExpiration.Margin = new Padding(2);
            comboBoxPasteExpiration.Name = "comboBoxPasteExpiration";
            comboBoxPasteExpiration.Size = new Size(172, 21);
            comboBoxPasteExpiration.TabIndex = 2;
            // 
            // checkBoxPasteAsGuest
            // 
            checkBoxPasteAsGuest.AutoSize = true;
            checkBoxPasteAsGuest.Location = new Point(129, 143);
            checkBoxPasteAsGuest.Margin = new Padding(2);
            checkBoxPasteAsGuest.Name = "checkBoxPasteAsGuest";
            checkBoxPasteAsGuest.Size = new Size(105, 17);
            checkBoxPasteAsGuest.TabIndex = 6;
            checkBoxPasteAsGuest.Text = "Paste as a guest";
            checkBoxPasteAsGuest.UseVisualStyleBackColor = true;
            // 
            // comboBoxPasteExposure
            // 
            comboBoxPasteExposure.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxPasteExposure.FormattingEnabled = true;
            comboBoxPasteExposure.Location = new Point(129, 70);
            comboBoxPasteExposure.Margin = new Padding(2);
            comboBoxPasteExposure.Name = "comboBoxPasteExposure";
            comboBoxPasteExposure.Size = new Size(172, 21);
            comboBoxPasteExposure.TabIndex = 3;
            // 
            // buttonSend
            // 
            buttonSend.Location = new Point(222, 171);
            buttonSend.Margin = new Padding(2);
            buttonSend.Name = "buttonSend";
            buttonSend.Size = new Size(80, 20);
            buttonSend.TabIndex = 8;
            buttonSend.Text = "Send";
            buttonSend.UseVisualStyleBackColor = true;
            buttonSend.Click += buttonSend_Click;
            // 
            // comboBoxFolder
            // 
            comboBoxFolder.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFolder.FormattingEnabled = true;
            comboBoxFolder.Location = new Point(129, 94);
            comboBoxFolder.Margin = new Padding(2);
            comboBoxFolder.Name = "comboBoxFolder";
            comboBoxFolder.Size = new Size(172, 21);
            comboBoxFolder.TabIndex = 4;
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(8, 171);
            buttonCancel.Margin = new Padding(2);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(80, 20);
            buttonCancel.TabIndex = 7;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelPasteNameTitle
            // 
            labelPasteNameTitle.AutoSize = true;
            labelPasteNameTitle.Location = new Point(6, 120);
            labelPasteNameTitle.Margin = new Padding(2, 0, 2, 0);
            labelPasteNameTitle.Name = "labelPasteNameTitle";
            labelPasteNameTitle.Size = new Size(99, 13);
            labelPasteNameTitle.TabStop = false;
            labelPasteNameTitle.Text = "Paste Name / Title:";
            // 
            // textBoxPasteNameTitle
            // 
            textBoxPasteNameTitle.Location = new Point(129, 119);
            textBoxPasteNameTitle.Margin = new Padding(2);
            textBoxPasteNameTitle.Name = "textBoxPasteNameTitle";
            textBoxPasteNameTitle.Size = new Size(172, 19);
            textBoxPasteNameTitle.TabIndex = 5;
            // 
            // labelSyntaxHighlighting
            // 
            labelSyntaxHighlighting.AutoSize = true;
            labelSyntaxHighlighting.Location = new Point(6, 24);
            labelSyntaxHighlighting.Margin = new Padding(2, 0, 2, 0);
            labelSyntaxHighlighting.Name = "labelSyntaxHighlighting";
            labelSyntaxHighlighting.Size = new Size(100, 13);
            labelSyntaxHighlighting.TabStop = false;
            labelSyntaxHighlighting.Text = "Syntax Highlighting:";
            // 
            // labelPasteExposure
            // 
            labelPasteExposure.AutoSize = true;
            labelPasteExposure.Location = new Point(6, 72);
            labelPasteExposure.Margin = new Padding(2, 0, 2, 0);
            labelPasteExposure.Name = "labelPasteExposure";
            labelPasteExposure.Size = new Size(84, 13);
            labelPasteExposure.TabStop = false;
            labelPasteExposure.Text = "Paste Exposure:";
            // 
            // labelPasteExpiration
            // 
            labelPasteExpiration.AutoSize = true;
            labelPasteExpiration.Location = new Point(6, 48);
            labelPasteExpiration.Margin = new Padding(2, 0, 2, 0);
            labelPasteExpiration.Name = "labelPasteExpiration";
            labelPasteExpiration.Size = new Size(86, 13);
            labelPasteExpiration.TabStop = false;
            labelPasteExpiration.Text = "Paste Expiration:";
            // 
            // PasteSettingsWindow
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(326, 255);
            Controls.Add(groupBoxLoginForm);
            Controls.Add(linkLabelLogin);
            Controls.Add(labelAdditionalInfomation);
            Controls.Add(linkLabelSignUp);
            Controls.Add(pictureBoxInfoIcon);
            Controls.Add(groupBoxOptionalPasteSettings);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PasteSettingsWindow";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Create New Paste";
            ((System.ComponentModel.ISupportInitialize)errorProviderTextBoxUsername).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProviderTextBoxPassword).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxCloseLoginForm).EndInit();
            groupBoxLoginForm.ResumeLayout(false);
            groupBoxLoginForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxPassportShowHide).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxInfoIcon).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSeparator).EndInit();
            groupBoxOptionalPasteSettings.ResumeLayout(false);
            groupBoxOptionalPasteSettings.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
