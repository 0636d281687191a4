/*
 * Modal dialog that asks for a folder password in one of two modes: access mode shows a single
 * entry box, while create mode adds a confirmation box and enforces length, no-space and match
 * rules. The constructor builds the controls, records the confirmation rows' heights, sets texts
 * by mode, then collapses those rows and shrinks the window when not creating. Callers use the
 * ShowDialog overload, which resets the boxes and can show an error from a failed attempt, then
 * read Password once the result is Yes. btnOk_Click is the only path to Yes; any other close
 * empties the boxes.
 */
using VelriNia.Localization;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public class FolderPasswordWindow : Form
    {
        /// <summary>
        /// Applied only in create mode: checked in btnOk_Click and passed into the new-password
        /// label format, so both stay in step.
        /// </summary>
        private const int MinimumPasswordLength = 5;

        private IContainer components = null;
        private Button btnOk;
        private Button btnCancel;
        private TextBox textBoxZipFolderPassword;
        private Label lblEnterPassword;
        private Label lblMessage;
        private PictureBox pictureBoxPassportShowHide;
        private Label lblReEnterPassword;
        private TextBox textBoxZipFolderPassword2;

        /// <summary>
        /// Set once in the constructor; ApplyCurrentLocalization, InitializeControls and
        /// btnOk_Click all branch on it, so it must be assigned before they run.
        /// </summary>
        private bool _createNewPassword;

        /// <summary>
        /// Original row positions and heights of the confirmation label and box, read before access
        /// mode collapses those rows; the heights give the amount the window shrinks by.
        /// </summary>
        private int _lblReEnterPasswordRowIndex;
        private float _lblReEnterPasswordRowHeight;
        private int _textBoxZipFolderPassword2RowIndex;
        private float _textBoxZipFolderPassword2RowHeight;
        private TableLayoutPanel tableLayoutPanelMainContainer;


        public FolderPasswordWindow(string folderName, bool createNewPassword = false)
        {
            InitializeComponent();

            // Note: InitializeControls after InitializeMembers, because of need of _createNewPassword flag
            InitializeMembers(createNewPassword);

            // Note: ApplyCurrentLocalization should be called at first before InitializeControls method
            ApplyCurrentLocalization();
            InitializeControls(folderName);
        }


        /// <summary>
        /// Trimmed on read; in create mode spaces are already rejected, so trimming changes nothing
        /// there. Empty after any close other than Yes.
        /// </summary>
        public string Password => textBoxZipFolderPassword.Text.Trim();


        /// <summary>
        /// Clears both boxes first so a reused dialog never shows the previous entry. Passing false
        /// shows the invalid-password message, as after a failed attempt; null or true leaves the
        /// message empty.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, bool? isPasswordValid)
        {
            // Note: At this point all text boxes should be cleared.
            textBoxZipFolderPassword.Clear();
            textBoxZipFolderPassword2.Clear();
            lblMessage.Text = null;

            if (isPasswordValid.HasValue && !isPasswordValid.Value)
            {
                lblMessage.Text = Strings.EnteredPasswordErrorMessage;
            }

            // Puts the caret in the first box when the dialog opens.
            ActiveControl = textBoxZipFolderPassword;
            return ShowDialog(owner);
        }

        private void InitializeMembers(bool createNewPassword)
        {
            _createNewPassword = createNewPassword;

            // Note: remember values for changing "re-enter pssword" dynamicaly
            _lblReEnterPasswordRowIndex = tableLayoutPanelMainContainer.GetRow(lblReEnterPassword);
            _lblReEnterPasswordRowHeight = tableLayoutPanelMainContainer.RowStyles[_lblReEnterPasswordRowIndex].Height;

            _textBoxZipFolderPassword2RowIndex = tableLayoutPanelMainContainer.GetRow(textBoxZipFolderPassword2);
            _textBoxZipFolderPassword2RowHeight = tableLayoutPanelMainContainer.RowStyles[_textBoxZipFolderPassword2RowIndex].Height;
        }

        /// <summary>
        /// Must run after InitializeMembers, which reads the row heights before access mode sets
        /// them to 1 here.
        /// </summary>
        private void InitializeControls(string folderName)
        {
            FormHelper.InitializeFontFamily(this);

            Text = folderName;

            InitializePictureBoxPassportShowHide(useSystemPasswordChar: true);

            // Note: Clear warning messages
            textBoxZipFolderPassword.TextChanged += (s, e) => lblMessage.Text = null;

            // In create mode the designed layout stays, and typing in either box clears the
            // message.
            if (_createNewPassword)
            {
                Icon = Resources.unprotected_folder_32x32;

                // Note: Clear warning messages
                textBoxZipFolderPassword2.TextChanged += (s, e) => lblMessage.Text = null;
            }
            else
            {
                Icon = Resources.protected_folder_32x32;

                // Layout is suspended so hiding two rows and resizing the window are applied in
                // one pass.
                SuspendLayout();
                tableLayoutPanelMainContainer.SuspendLayout();

                lblReEnterPassword.Visible = false;
                tableLayoutPanelMainContainer.RowStyles[_lblReEnterPasswordRowIndex].Height = 1;

                textBoxZipFolderPassword2.Visible = false;
                tableLayoutPanelMainContainer.RowStyles[_textBoxZipFolderPassword2RowIndex].Height = 1;

                // With the designer's row heights 20 and 24 the correction is 44, so a 153-pixel
                // client area becomes 109.
                int heightCorrection = (int)(_lblReEnterPasswordRowHeight + _textBoxZipFolderPassword2RowHeight);
                ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - heightCorrection);
                tableLayoutPanelMainContainer.Height = ClientSize.Height;

                tableLayoutPanelMainContainer.ResumeLayout(false);
                tableLayoutPanelMainContainer.PerformLayout();

                ResumeLayout(false);
            }

            lblMessage.Text = null;
        }

        /// <summary>
        /// Reads _createNewPassword, so it must follow InitializeMembers; in create mode the label
        /// text is formatted with MinimumPasswordLength.
        /// </summary>
        private void ApplyCurrentLocalization()
        {
            if (_createNewPassword) // user is encrypting folder
            {
                lblEnterPassword.Text = string.Format(Strings.EnterNewPassword, MinimumPasswordLength);
                btnOk.Text = Strings.Apply;
            }
            else // user is acessing folder
            {
                lblEnterPassword.Text = Strings.EnterPassword;
                btnOk.Text = Strings.Ok;
            }

            textBoxZipFolderPassword.Text = null;

            lblReEnterPassword.Text = Strings.ReEnterPassword;
            textBoxZipFolderPassword2.Text = null;
            lblMessage.Text = null;

            btnCancel.Text = Strings.Cancel;
        }


        /// <summary>
        /// Clears both boxes so a retry starts from empty input, with the message explaining the
        /// rejection.
        /// </summary>
        private void ShowErrorMessage(string errorMessage)
        {
            textBoxZipFolderPassword.Clear();
            textBoxZipFolderPassword2.Clear();
            lblMessage.Text = errorMessage;

            // btnOk closes the form with Yes only once the entry has passed (see btnOk_Click), so
            // a rejected entry leaves the dialog open. (A Yes set on the button itself would close
            // it under Mono, where setting a modal form's DialogResult closes at once.)
            DialogResult = DialogResult.None;
            ActiveControl = textBoxZipFolderPassword;
        }

        /// <summary>
        /// Shows the eye image while characters are masked and the crossed eye while they are
        /// shown.
        /// </summary>
        private void InitializePictureBoxPassportShowHide(bool useSystemPasswordChar)
        {
            pictureBoxPassportShowHide.Image = useSystemPasswordChar ? Resources.preview_eye_20x20 : Resources.preview_eye_crossed_20x20;
            pictureBoxPassportShowHide.Refresh();
        }


        // Event handlers

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Applies in both modes and tests the untrimmed text.
            if (string.IsNullOrWhiteSpace(textBoxZipFolderPassword.Text)) // if empty password OR whitespaces only
            {
                ShowErrorMessage(Strings.EnteredPasswordErrorMessage);
                return;
            }

            // In case of create new password - validate it
            if (_createNewPassword) // (validate only while creating new password)
            {
                // For example "abc d" fails on the space and "abcd" fails on its length of 4;
                // "abcde" passes.
                if (textBoxZipFolderPassword.Text.Any(ch => ch == ' ') || textBoxZipFolderPassword.Text.Length < MinimumPasswordLength) // if incorrect password
                {
                    ShowErrorMessage(Strings.EnteredPasswordErrorMessage);
                    return;
                }

                // Exact, case-sensitive comparison, reached only after the first box passed, so an
                // empty confirmation fails here.
                if (textBoxZipFolderPassword.Text != textBoxZipFolderPassword2.Text) // if passwords do not match
                {
                    ShowErrorMessage(Strings.PasswordsDoNotMatch);
                    return;
                }
            }

            // Setting DialogResult on a modal form closes it, so ShowDialog returns Yes.
            DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Cancel (which returns No), the close box and Escape all arrive here without Yes;
        /// clearing the boxes then makes Password return an empty string.
        /// </summary>
        private void folderPasswordWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.Yes) // user did not enter password
            {
                textBoxZipFolderPassword.Text = null;
                textBoxZipFolderPassword2.Text = null;
                lblMessage.Text = null;
            }
        }

        /// <summary>
        /// Toggles masking on both boxes together, then swaps the icon to match.
        /// </summary>
        private void pictureBoxPassportShowHide_Click(object sender, EventArgs e)
        {
            bool useSystemPasswordChar = textBoxZipFolderPassword.UseSystemPasswordChar;
            useSystemPasswordChar = !useSystemPasswordChar;
            textBoxZipFolderPassword.UseSystemPasswordChar = useSystemPasswordChar;
            textBoxZipFolderPassword2.UseSystemPasswordChar = useSystemPasswordChar;

            InitializePictureBoxPassportShowHide(useSystemPasswordChar);
        }

        /// <summary>
        /// Releases the component container together with the form.
        /// </summary>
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
        /// Designer layout: a padded grid whose Ok button spans two columns (76 + 24 = 100 pixels)
        /// at the right; Ok's DialogResult of None means Enter, through AcceptButton, runs
        /// btnOk_Click instead of closing at once, while CancelButton maps Escape to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textBoxZipFolderPassword = new System.Windows.Forms.TextBox();
            this.lblEnterPassword = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pictureBoxPassportShowHide = new System.Windows.Forms.PictureBox();
            this.lblReEnterPassword = new System.Windows.Forms.Label();
            this.textBoxZipFolderPassword2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanelMainContainer = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPassportShowHide)).BeginInit();
            this.tableLayoutPanelMainContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMainContainer.SetColumnSpan(this.btnOk, 2);
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOk.Location = new System.Drawing.Point(233, 119);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.Location = new System.Drawing.Point(10, 119);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // textBoxZipFolderPassword
            // 
            this.tableLayoutPanelMainContainer.SetColumnSpan(this.textBoxZipFolderPassword, 3);
            this.textBoxZipFolderPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxZipFolderPassword.Location = new System.Drawing.Point(10, 30);
            this.textBoxZipFolderPassword.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxZipFolderPassword.Name = "textBoxZipFolderPassword";
            this.textBoxZipFolderPassword.Size = new System.Drawing.Size(274, 20);
            this.textBoxZipFolderPassword.TabIndex = 1;
            this.textBoxZipFolderPassword.UseSystemPasswordChar = true;
            // 
            // lblEnterPassword
            // 
            this.lblEnterPassword.AutoEllipsis = true;
            this.tableLayoutPanelMainContainer.SetColumnSpan(this.lblEnterPassword, 4);
            this.lblEnterPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEnterPassword.Location = new System.Drawing.Point(10, 10);
            this.lblEnterPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lblEnterPassword.Name = "lblEnterPassword";
            this.lblEnterPassword.Size = new System.Drawing.Size(298, 20);
            this.lblEnterPassword.TabStop = false;
            this.lblEnterPassword.Text = "New password";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.AutoSize = true;
            this.tableLayoutPanelMainContainer.SetColumnSpan(this.lblMessage, 4);
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(10, 98);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(298, 20);
            this.lblMessage.TabStop = false;
            this.lblMessage.Text = "The password you entered is not valid. Please try again.";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBoxPassportShowHide
            // 
            this.pictureBoxPassportShowHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxPassportShowHide.Location = new System.Drawing.Point(288, 30);
            this.pictureBoxPassportShowHide.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPassportShowHide.Name = "pictureBoxPassportShowHide";
            this.pictureBoxPassportShowHide.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxPassportShowHide.TabStop = false;
            this.pictureBoxPassportShowHide.Click += new System.EventHandler(this.pictureBoxPassportShowHide_Click);
            // 
            // lblReEnterPassword
            // 
            this.lblReEnterPassword.AutoSize = true;
            this.tableLayoutPanelMainContainer.SetColumnSpan(this.lblReEnterPassword, 4);
            this.lblReEnterPassword.Location = new System.Drawing.Point(10, 54);
            this.lblReEnterPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lblReEnterPassword.Name = "lblReEnterPassword";
            this.lblReEnterPassword.Size = new System.Drawing.Size(93, 13);
            this.lblReEnterPassword.TabStop = false;
            this.lblReEnterPassword.Text = "Reenter password";
            // 
            // textBoxZipFolderPassword2
            // 
            this.tableLayoutPanelMainContainer.SetColumnSpan(this.textBoxZipFolderPassword2, 3);
            this.textBoxZipFolderPassword2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxZipFolderPassword2.Location = new System.Drawing.Point(10, 74);
            this.textBoxZipFolderPassword2.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxZipFolderPassword2.Name = "textBoxZipFolderPassword2";
            this.textBoxZipFolderPassword2.Size = new System.Drawing.Size(274, 20);
            this.textBoxZipFolderPassword2.TabIndex = 2;
            this.textBoxZipFolderPassword2.UseSystemPasswordChar = true;
            // 
            // tableLayoutPanelMainContainer
            // 
            this.tableLayoutPanelMainContainer.ColumnCount = 6;
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMainContainer.Controls.Add(this.lblEnterPassword, 1, 1);
            this.tableLayoutPanelMainContainer.Controls.Add(this.btnOk, 3, 7);
            this.tableLayoutPanelMainContainer.Controls.Add(this.btnCancel, 1, 7);
            this.tableLayoutPanelMainContainer.Controls.Add(this.textBoxZipFolderPassword, 1, 2);
            this.tableLayoutPanelMainContainer.Controls.Add(this.lblReEnterPassword, 1, 3);
            this.tableLayoutPanelMainContainer.Controls.Add(this.pictureBoxPassportShowHide, 4, 2);
            this.tableLayoutPanelMainContainer.Controls.Add(this.textBoxZipFolderPassword2, 1, 4);
            this.tableLayoutPanelMainContainer.Controls.Add(this.lblMessage, 1, 5);
            this.tableLayoutPanelMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMainContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMainContainer.Name = "tableLayoutPanelMainContainer";
            this.tableLayoutPanelMainContainer.RowCount = 8;
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMainContainer.Size = new System.Drawing.Size(318, 153);
            this.tableLayoutPanelMainContainer.TabStop = false;
            // 
            // FolderPasswordWindow
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(318, 153);
            this.Controls.Add(this.tableLayoutPanelMainContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FolderPasswordWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Folder Password";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.folderPasswordWindow_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPassportShowHide)).EndInit();
            this.tableLayoutPanelMainContainer.ResumeLayout(false);
            this.tableLayoutPanelMainContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
