/*
 * Builds and runs the dialog that collects settings for a new paste and sends it through
 * PastebinManager. The constructor creates the designer controls, stores the title, text and file
 * extension, then fills the combo boxes and sets visibility according to
 * PastebinManager.IsAuthorized, and finally applies localized texts. An unauthorized user can open
 * an inline login form; a successful login re-runs the setup steps that depend on authorization.
 * Send reads the chosen settings, creates the paste with a retry prompt on failure, copies the
 * returned URL to the clipboard and closes with DialogResult.OK. The sign-up link logs out and
 * rebuilds the whole window.
 */
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace VelriNia.Pastebin
{
    public partial class PasteSettingsWindow : Form
    {
        /// <summary>
        /// Title shown in the name box; InitializeMembers guarantees it is never null or
        /// whitespace.
        /// </summary>
        private string _pasteTitle;
        /// <summary>
        /// Paste body, passed through unchanged to PastebinManager on send.
        /// </summary>
        private string _pasteText;
        /// <summary>
        /// Extension used only to preselect a syntax; kept so a rebuild after log-out can repeat
        /// that choice.
        /// </summary>
        private string _fileExtension;
        /// <summary>
        /// Exposure taken from the combo box, set on initialization and read again on each send.
        /// </summary>
        private Visibility _visibility;
        /// <summary>
        /// Folder names; InitComboBoxFolder sets this to null, so only the disabled placeholder
        /// entry is added.
        /// </summary>
        private List<string> _folders;

        public PasteSettingsWindow(string pasteTitle, string pasteText, string fileExtension)
        {
            // The same routine runs again from linkLabelSignUp_LinkClicked, so all setup must stay
            // repeatable.
            InitializeSettingsWindow(pasteTitle, pasteText, fileExtension);
        }

        /// <summary>
        /// Window initialization.
        /// </summary>
        private void InitializeSettingsWindow(string pasteTitle, string pasteText, string fileExtension)
        {
            // Must run first because every later step reads or changes controls that
            // InitializeComponent creates.
            this.InitializeComponent();

            this.InitializeMembers(pasteTitle, pasteText, fileExtension);
            this.InitializeControls();
            // Runs after the controls are set up, so label and button texts set here replace the
            // designer defaults.
            this.ApplyCurrentLocalization();
        }
        private void InitializeMembers(string pasteTitle, string pasteText, string fileExtension)
        {
            // A null, empty or whitespace title, e.g. "   ", becomes Strings.Untitled.
            this._pasteTitle = string.IsNullOrWhiteSpace(pasteTitle) ? Strings.Untitled : pasteTitle;
            this._pasteText = pasteText;
            this._fileExtension = fileExtension;
        }
        private void InitializeControls()
        {
            // Authorization-dependent steps (expiration, exposure, guest checkbox, window layout)
            // are called again by buttonLogin_Click after a login succeeds.
            this.InitGroupBoxLoginForm();
            this.InitComboBoxSyntaxHighlighting();
            this.InitComboBoxPasteExpiration();
            this.InitComboBoxPasteExposure();
            this.InitComboBoxFolder();
            this.InitTextBoxPasteNameTitle();
            this.InitCheckBoxPasteAsGuest();
            this.InitializeWindow();
        }
        private void InitGroupBoxLoginForm()
        {
            this.groupBoxLoginForm.Visible = false;
            // Clearing the error on every keystroke removes the warning icon as soon as the user
            // starts correcting the field.
            this.textBoxUsername.TextChanged += (s, e) => { this.InitErrorProviderTextBoxUsername(null); };
            this.textBoxPassword.TextChanged += (s, e) => { this.InitErrorProviderTextBoxPassword(null); };
            this.labelLoginFormMessage.Text = null;
            this.InitializePictureBoxPassportShowHide(true);
        }
        private void InitErrorProviderTextBoxUsername(string message)
        {
            // The Tag holds the message currently shown, so a null call only touches SetError when
            // an error is actually set; this keeps the TextChanged handler from resetting it on
            // each keystroke.
            if (message == null)
            {
                if (this.errorProviderTextBoxUsername.Tag != null)
                {
                    this.errorProviderTextBoxUsername.Tag = null;
                    this.errorProviderTextBoxUsername.SetError(this.textBoxUsername, null);
                }
            }
            else
            {
                this.errorProviderTextBoxUsername.Tag = message;
                this.errorProviderTextBoxUsername.SetError(this.textBoxUsername, message);
            }
        }
        /// <summary>
        /// Same Tag-based pattern as the username provider, applied to the password box.
        /// </summary>
        private void InitErrorProviderTextBoxPassword(string message)
        {
            if (message == null)
            {
                if (this.errorProviderTextBoxPassword.Tag != null)
                {
                    this.errorProviderTextBoxPassword.Tag = null;
                    this.errorProviderTextBoxPassword.SetError(this.textBoxPassword, null);
                }
            }
            else
            {
                this.errorProviderTextBoxPassword.Tag = message;
                this.errorProviderTextBoxPassword.SetError(this.textBoxPassword, message);
            }
        }
        private void InitComboBoxSyntaxHighlighting()
        {
            Syntax syntaxTextPlain = Syntax.Default;
            // Syntax.Default always goes first, so Items[0] is the fallback selection below.
            this.comboBoxSyntaxHighlighting.Items.Add(new ComboBoxItem(syntaxTextPlain.Name, syntaxTextPlain.Value));
            foreach (Syntax syntax in Syntax.All)
            {
                // Skips Syntax.Default while walking Syntax.All so it is not listed twice.
                if (syntax.Value != syntaxTextPlain.Value)
                    this.comboBoxSyntaxHighlighting.Items.Add(new ComboBoxItem(syntax.Name, syntax.Value));
            }

            var _syntax = PastebinManager.CreateSyntaxByFileExtension(this._fileExtension);
            // Matches the syntax derived from the file extension against item values; if none
            // matches, the first item (the default syntax) is selected.
            var item = this.comboBoxSyntaxHighlighting.Items.Cast<ComboBoxItem>().FirstOrDefault(i => _syntax.Value.Equals(i.Value));
            this.comboBoxSyntaxHighlighting.SelectedItem = item == null ? this.comboBoxSyntaxHighlighting.Items[0] : item;
        }
        private void InitComboBoxPasteExpiration()
        {
            // Clearing matters because buttonLogin_Click calls this again on the same combo box.
            this.comboBoxPasteExpiration.Items.Clear();
            foreach (Expiration expiration in Expiration.Expirations)
            {
                this.comboBoxPasteExpiration.Items.Add(new ComboBoxItem(expiration.Name, expiration.Value));
            }

            // Authorized users get the first expiration entry and others the third; the index 2
            // requires Expiration.Expirations to hold at least three entries.
            if (PastebinManager.IsAuthorized)
            {
                this.comboBoxPasteExpiration.SelectedItem = this.comboBoxPasteExpiration.Items[0];
            }
            else
            {
                this.comboBoxPasteExpiration.SelectedItem = this.comboBoxPasteExpiration.Items[2];
            }
        }
        private void InitComboBoxPasteExposure()
        {
            // Cleared because a successful login rebuilds the list with the extra private option.
            this.comboBoxPasteExposure.Items.Clear();
            this.comboBoxPasteExposure.Items.Add(new ComboBoxItem(Strings.Public, Visibility.Public));
            this.comboBoxPasteExposure.Items.Add(new ComboBoxItem(Strings.Unlisted, Visibility.Unlisted));

            // The Private option is added only for authorized users, giving three items instead of
            // two.
            if (PastebinManager.IsAuthorized)
            {
                this.comboBoxPasteExposure.Items.Add(new ComboBoxItem(Strings.Private, Visibility.Private));
            }

            // Items[2] exists only in this branch, where Private was added, so authorized users
            // default to Private and others to Public.
            if (PastebinManager.IsAuthorized)
            {
                this.comboBoxPasteExposure.SelectedItem = this.comboBoxPasteExposure.Items[2];
            }
            else
            {
                this.comboBoxPasteExposure.SelectedItem = this.comboBoxPasteExposure.Items[0];
            }
            // Cache the preselected exposure; buttonSend_Click reads the combo box again in case
            // the user changed it.
            this._visibility = (Visibility)((ComboBoxItem)this.comboBoxPasteExposure.SelectedItem).Value;
        }
        private void InitComboBoxFolder()
        {
            this._folders = null;

            if (this._folders == null)
            {
                this.comboBoxFolder.Items.Add(new ComboBoxItem("(" + Strings.ProMembersOnly + ")", null));
                this.comboBoxFolder.Enabled = false;
            }
            else
            {
                foreach (string folder in this._folders)
                {
                    string directoryName = FileManager.GetDirectoryName(folder);
                    if (!string.IsNullOrWhiteSpace(directoryName))
                    {
                        this.comboBoxFolder.Items.Add(new ComboBoxItem(directoryName, folder));
                    }
                }
            }
            // Selects the first entry so the combo box never shows an empty value.
            this.comboBoxFolder.SelectedItem = this.comboBoxFolder.Items[0];
        }
        private void InitTextBoxPasteNameTitle()
        {
            this.textBoxPasteNameTitle.Text = this._pasteTitle;
        }
        private void InitCheckBoxPasteAsGuest()
        {
            // Without authorization the guest option is forced on and locked, so CreateNewPaste
            // takes the anonymous path.
            if (PastebinManager.IsAuthorized)
            {
                this.checkBoxPasteAsGuest.Checked = false;
                this.checkBoxPasteAsGuest.Enabled = true;
            }
            else
            {
                this.checkBoxPasteAsGuest.Checked = true;
                this.checkBoxPasteAsGuest.Enabled = false;
            }
        }
        private void InitializePictureBoxPassportShowHide(bool show)
        {
            // true shows the plain eye image, which matches the masked password state; false shows
            // the crossed-out eye.
            this.pictureBoxPassportShowHide.Image = show ? Properties.Resources.preview_eye_20x20 : Properties.Resources.preview_eye_crossed_20x20;
        }
        private void InitializeWindow()
        {
            // Authorized users lose the info text and login links, and the window height shrinks
            // to the settings group plus its top offset above and below: with the group at Y 4 and
            // height 200, the client height becomes 4 * 2 + 200 = 208.
            if (PastebinManager.IsAuthorized)
            {
                this.pictureBoxInfoIcon.Visible = false;
                this.labelAdditionalInfomation.Visible = false;
                this.linkLabelLogin.Visible = false;
                this.linkLabelSignUp.Visible = false;
                this.ClientSize = new Size(this.ClientSize.Width, this.groupBoxOptionalPasteSettings.Location.Y * 2 + this.groupBoxOptionalPasteSettings.Height);
                this.groupBoxLoginForm.Visible = false;
                this.linkLabelSignUp.AutoSize = true;
                // The former sign-up link is reused as a log-out link, centred horizontally; its
                // click handler calls PastebinManager.Logup and rebuilds the window.
                this.linkLabelSignUp.Location = new Point(this.ClientSize.Width / 2 - this.linkLabelSignUp.Width / 2, this.buttonCancel.Location.Y + 10);
                this.linkLabelSignUp.Enabled = true;
                this.linkLabelSignUp.Text = Strings.LogOut;
                this.linkLabelSignUp.Visible = true;
            }
            else
            {
                // For users who are not logged in the sign-up link is shown but disabled.
                this.linkLabelSignUp.Text = Strings.SignUp;
                this.linkLabelSignUp.Enabled = false;
            }
        }
        /// <summary>
        /// Window functionality.
        /// </summary>
        private void ClearLoginForm(bool visible)
        {
            // Resets text, masking and message so that reopening the form shows no leftover
            // credentials or errors.
            this.textBoxUsername.Text = null;
            this.textBoxPassword.Text = null;
            this.pictureBoxPassportShowHide.Image = Properties.Resources.preview_eye_20x20;
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.labelLoginFormMessage.Text = null;
            this.labelLoginFormMessage.ForeColor = SystemColors.ControlText;
            this.groupBoxLoginForm.Visible = visible;
        }
        private void ApplyCurrentLocalization()
        {
            // The window title carries the authorization state, e.g. "<CreateNewPaste>
            // [<Authorized>]".
            this.Text = string.Format("{0} [{1}]", Strings.CreateNewPaste, PastebinManager.IsAuthorized ? Strings.Authorized : Strings.NotAuthorized);

            this.groupBoxOptionalPasteSettings.Text = string.Format(" {0} ", Strings.OptionalPasteSettings);
            this.labelSyntaxHighlighting.Text = Strings.SyntaxHighlighting + ":";
            this.labelPasteExpiration.Text = Strings.PasteExpiration + ":";
            this.labelPasteExposure.Text = Strings.PasteExposure + ":";
            this.labelFolder.Text = Strings.Folder + ":";
            this.labelPasteNameTitle.Text = Strings.PasteNameTitle + ":";
            this.checkBoxPasteAsGuest.Text = Strings.PasteAsGuest;
            this.buttonCancel.Text = Strings.Cancel;
            this.buttonSend.Text = Strings.Send;

            this.labelAdditionalInfomation.Text = Strings.CreateNewPasteAdditionalInfomation;
            this.linkLabelLogin.Text = Strings.Login;
            this.linkLabelSignUp.Text = Strings.SignUp;

            this.groupBoxLoginForm.Text = string.Format(" {0} ", Strings.LoginForm);
            this.labelUsername.Text = Strings.Username + ":";
            this.labelPassword.Text = Strings.Password + ":";
            this.buttonLogin.Text = Strings.Login;
        }


        private async void buttonSend_Click(object sender, EventArgs e)
        {
            // Each combo box item carries its value in ComboBoxItem.Value; syntax and expiration
            // are stored as strings and mapped back to their types here.
            string syntaxValue = (string)((ComboBoxItem)this.comboBoxSyntaxHighlighting.SelectedItem).Value;
            Syntax syntax = Syntax.GetSyntaxByValue(syntaxValue);

            string pasteExpiration = (string)((ComboBoxItem)this.comboBoxPasteExpiration.SelectedItem).Value;
            Expiration expiration = Expiration.Parse(pasteExpiration);

            this._visibility = (Visibility)((ComboBoxItem)this.comboBoxPasteExposure.SelectedItem).Value;

            // A title that is blank after trimming falls back to Strings.Untitled, the same rule
            // as in InitializeMembers.
            string pasteTitle = this.textBoxPasteNameTitle.Text?.Trim();
            if (string.IsNullOrEmpty(pasteTitle))
                pasteTitle = Strings.Untitled;

            string url = null;
            bool creatingNewPaste;
            do
            {
                url = await this.CreateNewPaste(this.checkBoxPasteAsGuest.Checked, pasteTitle, this._pasteText, syntax, this._visibility, expiration);
                // A result starting with "TryToRetry:" marks a failed attempt; the text after the
                // prefix is shown as the error, and choosing Retry sends the paste again.
                if (url != null && url.StartsWith("TryToRetry:"))
                {
                    string error = url.Replace("TryToRetry:", string.Empty);
                    string message = Strings.SomethingWentWrongPleaseTryAgain + Environment.NewLine + Environment.NewLine + Strings.AdditionalInformation + ":" + Environment.NewLine + error;
                    // Cleared so a cancelled retry leaves nothing to copy to the clipboard.
                    url = null;
                    creatingNewPaste = (MessageBox.Show(message, "VelriNia", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry);
                }
                else
                {
                    // Any other result, including null, ends the loop at once.
                    break;
                }
            } while (creatingNewPaste);

            if (!string.IsNullOrWhiteSpace(url))
            {
                // Only a non-blank URL is copied.
                Clipboard.SetText(url);
            }

            // The dialog closes with OK whether or not a URL was obtained.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Picks the anonymous or account upload and returns the manager's result unchanged,
        /// including any "TryToRetry:" text that buttonSend_Click handles.
        /// </summary>
        private async Task<string> CreateNewPaste(bool checkBoxPasteAsGuestChecked, string pasteTitle, string pasteText, Syntax syntax, Visibility visibility, Expiration expiration)
        {
            string url;
            if (this.checkBoxPasteAsGuest.Checked)
                url = await PastebinManager.CreateAnonymousPaste(pasteTitle, pasteText, syntax, visibility, expiration);
            else
                url = await PastebinManager.CreatePaste(pasteTitle, pasteText, syntax, visibility, expiration);
            return url;
        }

        private void linkLabelSignUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // After logging out, the window is hidden with Opacity 0 and rebuilt from scratch.
            // InitializeComponent creates new controls, so combo boxes start empty and do not
            // collect duplicate items. The stored title is reused, not any edited text in the name
            // box.
            PastebinManager.Logup();
            this.Opacity = 0;
            this.Controls.Clear();
            this.InitializeSettingsWindow(this._pasteTitle, this._pasteText, this._fileExtension);
            this.Opacity = 1;
        }
        private void linkLabelLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The login form sits at the same location as the settings group and covers it while
            // visible.
            this.groupBoxLoginForm.Visible = !this.groupBoxLoginForm.Visible;
        }
        private async void buttonLogin_Click(object sender, EventArgs e)
        {

            // Validation stops at the first empty field, so only one error icon shows at a time.
            if (string.IsNullOrWhiteSpace(this.textBoxUsername.Text))
            {
                this.InitErrorProviderTextBoxUsername(Strings.FieldIsEmpty);
            }
            else
            {
                this.InitErrorProviderTextBoxUsername(null);
                if (string.IsNullOrWhiteSpace(this.textBoxPassword.Text))
                {
                    this.InitErrorProviderTextBoxPassword(Strings.FieldIsEmpty);
                }
                else
                {
                    this.InitErrorProviderTextBoxPassword(null);

                    var button = (Button)sender;
                    // Disabled during the await so repeated clicks cannot start a second login; it
                    // is enabled again at the end on every path.
                    button.Enabled = false;

                    this.labelLoginFormMessage.Text = string.Format(Strings.ConnectingTo, PastebinManager.URL);
                    this.labelLoginFormMessage.ForeColor = SystemColors.ControlText;
                    // Refresh paints the "connecting" message before the await hands control back.
                    this.labelLoginFormMessage.Refresh();

                    string response = await PastebinManager.Initialize(this.textBoxUsername.Text, this.textBoxPassword.Text);

                    // Success is judged by PastebinManager.IsAuthorized, not by the response text,
                    // which is shown only on failure.
                    if (PastebinManager.IsAuthorized)
                    {
                        this.labelLoginFormMessage.Text = null;
                        this.labelLoginFormMessage.ForeColor = SystemColors.ControlText;
                        this.labelLoginFormMessage.Refresh();
                        this.Text = Strings.CreateNewPaste + " [" + (PastebinManager.IsAuthorized ? Strings.Authorized : Strings.NotAuthorized) + "]";

                        // Re-runs only the setup that depends on authorization; syntax, folder and
                        // title keep their current values.
                        this.InitComboBoxPasteExpiration();
                        this.InitComboBoxPasteExposure();
                        this.InitCheckBoxPasteAsGuest();
                        this.InitializeWindow();
                    }
                    else
                    {
                        this.labelLoginFormMessage.Text = Strings.CouldNotAuthorizeRequest + Environment.NewLine + response;
                        this.labelLoginFormMessage.ForeColor = Color.Red;
                        this.labelLoginFormMessage.Refresh();
                    }
                }
            }
            ((Button)sender).Enabled = true;

        }
        private void pictureBoxPassportShowHide_Click(object sender, EventArgs e)
        {
            // Toggles masking and updates the eye icon to match the new state.
            this.textBoxPassword.UseSystemPasswordChar = !this.textBoxPassword.UseSystemPasswordChar;
            this.InitializePictureBoxPassportShowHide(this.textBoxPassword.UseSystemPasswordChar);
        }
        private void pictureBoxCloseLoginForm_Click(object sender, EventArgs e)
        {
            // The close icon hides the login form and wipes what was typed.
            this.ClearLoginForm(false);
        }
    }
}
