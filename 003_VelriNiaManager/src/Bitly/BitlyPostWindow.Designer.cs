namespace VelriNia.Manager.Bitly
{
  partial class BitlyPostWindow
  {
    /// <summary>
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitlyPostWindow));
			this.groupBoxLoginForm = new System.Windows.Forms.GroupBox();
			this.pictureBoxCloseLoginForm = new System.Windows.Forms.PictureBox();
			this.labelLoginFormMessage = new System.Windows.Forms.Label();
			this.textBoxUsername = new System.Windows.Forms.TextBox();
			this.pictureBoxPassportShowHide = new System.Windows.Forms.PictureBox();
			this.labelUsername = new System.Windows.Forms.Label();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textBoxPassword = new System.Windows.Forms.TextBox();
			this.labelAdditionalInfomation = new System.Windows.Forms.Label();
			this.pictureBoxInfoIcon = new System.Windows.Forms.PictureBox();
			this.groupBoxSend2Bitly = new System.Windows.Forms.GroupBox();
			this.pictureBoxSeparator = new System.Windows.Forms.PictureBox();
			this.checkBoxUseGuestAccount = new System.Windows.Forms.CheckBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.lblUrl = new System.Windows.Forms.Label();
			this.txtUrl = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnLogin = new System.Windows.Forms.Button();
			this.groupBoxLoginForm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseLoginForm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPassportShowHide)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfoIcon)).BeginInit();
			this.groupBoxSend2Bitly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSeparator)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxLoginForm
			// 
			this.groupBoxLoginForm.Controls.Add(this.btnLogin);
			this.groupBoxLoginForm.Controls.Add(this.pictureBoxCloseLoginForm);
			this.groupBoxLoginForm.Controls.Add(this.labelLoginFormMessage);
			this.groupBoxLoginForm.Controls.Add(this.textBoxUsername);
			this.groupBoxLoginForm.Controls.Add(this.pictureBoxPassportShowHide);
			this.groupBoxLoginForm.Controls.Add(this.labelUsername);
			this.groupBoxLoginForm.Controls.Add(this.labelPassword);
			this.groupBoxLoginForm.Controls.Add(this.textBoxPassword);
			this.groupBoxLoginForm.Location = new System.Drawing.Point(8, 4);
			this.groupBoxLoginForm.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxLoginForm.Name = "groupBoxLoginForm";
			this.groupBoxLoginForm.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxLoginForm.Size = new System.Drawing.Size(310, 156);
			this.groupBoxLoginForm.TabIndex = 27;
			this.groupBoxLoginForm.TabStop = false;
			this.groupBoxLoginForm.Text = "Login Form";
			// 
			// pictureBoxCloseLoginForm
			// 
			this.pictureBoxCloseLoginForm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxCloseLoginForm.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCloseLoginForm.Image")));
			this.pictureBoxCloseLoginForm.InitialImage = null;
			this.pictureBoxCloseLoginForm.Location = new System.Drawing.Point(290, 10);
			this.pictureBoxCloseLoginForm.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBoxCloseLoginForm.Name = "pictureBoxCloseLoginForm";
			this.pictureBoxCloseLoginForm.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxCloseLoginForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxCloseLoginForm.TabIndex = 21;
			this.pictureBoxCloseLoginForm.TabStop = false;
			this.pictureBoxCloseLoginForm.Click += new System.EventHandler(this.pictureBoxCloseLoginForm_Click);
			// 
			// labelLoginFormMessage
			// 
			this.labelLoginFormMessage.BackColor = System.Drawing.SystemColors.Control;
			this.labelLoginFormMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelLoginFormMessage.Location = new System.Drawing.Point(52, 111);
			this.labelLoginFormMessage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelLoginFormMessage.Name = "labelLoginFormMessage";
			this.labelLoginFormMessage.Size = new System.Drawing.Size(206, 39);
			this.labelLoginFormMessage.TabIndex = 25;
			this.labelLoginFormMessage.Text = "Message";
			this.labelLoginFormMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxUsername
			// 
			this.textBoxUsername.Location = new System.Drawing.Point(112, 31);
			this.textBoxUsername.Margin = new System.Windows.Forms.Padding(2);
			this.textBoxUsername.Name = "textBoxUsername";
			this.textBoxUsername.Size = new System.Drawing.Size(147, 20);
			this.textBoxUsername.TabIndex = 5;
			// 
			// pictureBoxPassportShowHide
			// 
			this.pictureBoxPassportShowHide.Location = new System.Drawing.Point(118, 86);
			this.pictureBoxPassportShowHide.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBoxPassportShowHide.Name = "pictureBoxPassportShowHide";
			this.pictureBoxPassportShowHide.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxPassportShowHide.TabIndex = 24;
			this.pictureBoxPassportShowHide.TabStop = false;
			this.pictureBoxPassportShowHide.Click += new System.EventHandler(this.pictureBoxPassportShowHide_Click);
			// 
			// labelUsername
			// 
			this.labelUsername.Location = new System.Drawing.Point(20, 33);
			this.labelUsername.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelUsername.Name = "labelUsername";
			this.labelUsername.Size = new System.Drawing.Size(90, 13);
			this.labelUsername.TabIndex = 19;
			this.labelUsername.Text = "Username: ";
			this.labelUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelPassword
			// 
			this.labelPassword.Location = new System.Drawing.Point(20, 60);
			this.labelPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new System.Drawing.Size(90, 13);
			this.labelPassword.TabIndex = 20;
			this.labelPassword.Text = "Password:";
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxPassword
			// 
			this.textBoxPassword.Location = new System.Drawing.Point(112, 58);
			this.textBoxPassword.Margin = new System.Windows.Forms.Padding(2);
			this.textBoxPassword.Name = "textBoxPassword";
			this.textBoxPassword.Size = new System.Drawing.Size(147, 20);
			this.textBoxPassword.TabIndex = 6;
			this.textBoxPassword.UseSystemPasswordChar = true;
			// 
			// labelAdditionalInfomation
			// 
			this.labelAdditionalInfomation.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Italic);
			this.labelAdditionalInfomation.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelAdditionalInfomation.Location = new System.Drawing.Point(27, 163);
			this.labelAdditionalInfomation.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAdditionalInfomation.Name = "labelAdditionalInfomation";
			this.labelAdditionalInfomation.Size = new System.Drawing.Size(288, 29);
			this.labelAdditionalInfomation.TabIndex = 28;
			this.labelAdditionalInfomation.Text = "You are currently not logged in, this means you can not edit or delete anything y" +
    "ou paste.";
			// 
			// pictureBoxInfoIcon
			// 
			this.pictureBoxInfoIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxInfoIcon.Image")));
			this.pictureBoxInfoIcon.InitialImage = null;
			this.pictureBoxInfoIcon.Location = new System.Drawing.Point(11, 168);
			this.pictureBoxInfoIcon.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBoxInfoIcon.Name = "pictureBoxInfoIcon";
			this.pictureBoxInfoIcon.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxInfoIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxInfoIcon.TabIndex = 29;
			this.pictureBoxInfoIcon.TabStop = false;
			// 
			// groupBoxSend2Bitly
			// 
			this.groupBoxSend2Bitly.Controls.Add(this.btnSend);
			this.groupBoxSend2Bitly.Controls.Add(this.pictureBoxSeparator);
			this.groupBoxSend2Bitly.Controls.Add(this.checkBoxUseGuestAccount);
			this.groupBoxSend2Bitly.Controls.Add(this.buttonCancel);
			this.groupBoxSend2Bitly.Controls.Add(this.lblUrl);
			this.groupBoxSend2Bitly.Controls.Add(this.txtUrl);
			this.groupBoxSend2Bitly.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxSend2Bitly.Location = new System.Drawing.Point(8, 4);
			this.groupBoxSend2Bitly.Margin = new System.Windows.Forms.Padding(2);
			this.groupBoxSend2Bitly.Name = "groupBoxSend2Bitly";
			this.groupBoxSend2Bitly.Padding = new System.Windows.Forms.Padding(2);
			this.groupBoxSend2Bitly.Size = new System.Drawing.Size(310, 156);
			this.groupBoxSend2Bitly.TabIndex = 30;
			this.groupBoxSend2Bitly.TabStop = false;
			this.groupBoxSend2Bitly.Text = "Bitly parameters";
			// 
			// pictureBoxSeparator
			// 
			this.pictureBoxSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pictureBoxSeparator.Location = new System.Drawing.Point(9, 115);
			this.pictureBoxSeparator.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBoxSeparator.Name = "pictureBoxSeparator";
			this.pictureBoxSeparator.Size = new System.Drawing.Size(292, 1);
			this.pictureBoxSeparator.TabIndex = 14;
			this.pictureBoxSeparator.TabStop = false;
			// 
			// checkBoxUseGuestAccount
			// 
			this.checkBoxUseGuestAccount.AutoSize = true;
			this.checkBoxUseGuestAccount.Location = new System.Drawing.Point(97, 46);
			this.checkBoxUseGuestAccount.Margin = new System.Windows.Forms.Padding(2);
			this.checkBoxUseGuestAccount.Name = "checkBoxUseGuestAccount";
			this.checkBoxUseGuestAccount.Size = new System.Drawing.Size(116, 17);
			this.checkBoxUseGuestAccount.TabIndex = 2;
			this.checkBoxUseGuestAccount.Text = "Use guest account";
			this.checkBoxUseGuestAccount.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(8, 127);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 20);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// lblUrl
			// 
			this.lblUrl.AutoSize = true;
			this.lblUrl.Location = new System.Drawing.Point(6, 24);
			this.lblUrl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblUrl.Name = "lblUrl";
			this.lblUrl.Size = new System.Drawing.Size(20, 13);
			this.lblUrl.TabIndex = 9;
			this.lblUrl.Text = "Url";
			// 
			// txtUrl
			// 
			this.txtUrl.Location = new System.Drawing.Point(30, 21);
			this.txtUrl.Margin = new System.Windows.Forms.Padding(2);
			this.txtUrl.Name = "txtUrl";
			this.txtUrl.Size = new System.Drawing.Size(271, 19);
			this.txtUrl.TabIndex = 1;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(221, 127);
			this.btnSend.Margin = new System.Windows.Forms.Padding(2);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(80, 20);
			this.btnSend.TabIndex = 4;
			this.btnSend.Text = "Send";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnLogin
			// 
			this.btnLogin.Location = new System.Drawing.Point(174, 84);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new System.Drawing.Size(80, 22);
			this.btnLogin.TabIndex = 7;
			this.btnLogin.Text = "Login";
			this.btnLogin.UseVisualStyleBackColor = true;
			this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
			// 
			// BitlyPostWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(326, 196);
			this.Controls.Add(this.labelAdditionalInfomation);
			this.Controls.Add(this.pictureBoxInfoIcon);
			this.Controls.Add(this.groupBoxLoginForm);
			this.Controls.Add(this.groupBoxSend2Bitly);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BitlyPostWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Shorten URL";
			this.Validating += new System.ComponentModel.CancelEventHandler(this.BitlyPostWindow_Validating);
			this.groupBoxLoginForm.ResumeLayout(false);
			this.groupBoxLoginForm.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCloseLoginForm)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPassportShowHide)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfoIcon)).EndInit();
			this.groupBoxSend2Bitly.ResumeLayout(false);
			this.groupBoxSend2Bitly.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSeparator)).EndInit();
			this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.GroupBox groupBoxLoginForm;
    private System.Windows.Forms.PictureBox pictureBoxCloseLoginForm;
    private System.Windows.Forms.Label labelLoginFormMessage;
    private System.Windows.Forms.TextBox textBoxUsername;
    private System.Windows.Forms.PictureBox pictureBoxPassportShowHide;
    private System.Windows.Forms.Label labelUsername;
    private System.Windows.Forms.Label labelPassword;
    private System.Windows.Forms.TextBox textBoxPassword;
    private System.Windows.Forms.Label labelAdditionalInfomation;
    private System.Windows.Forms.PictureBox pictureBoxInfoIcon;
    private System.Windows.Forms.GroupBox groupBoxSend2Bitly;
    private System.Windows.Forms.PictureBox pictureBoxSeparator;
    private System.Windows.Forms.CheckBox checkBoxUseGuestAccount;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Label lblUrl;
    private System.Windows.Forms.TextBox txtUrl;
    private System.Windows.Forms.Button btnSend;
    private System.Windows.Forms.Button btnLogin;
  }
}
