/*
 * Dialog that shortens the URL in its text box through BitlyManager, using two panels placed on
 * top of each other: a send panel and a login panel. The constructor replaces the designer
 * captions with localized strings and opens on the send panel. Pressing Send shortens as a guest
 * or under the authorized account. If neither applies, it swaps to the login panel, and a
 * successful login swaps back so Send can be pressed again. On success the short link goes into
 * ShortUrl, is handed to ClipboardManager on a separate STA thread, and the form closes; on
 * failure the form stays open.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using VelriNia.Localization;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Properties;

namespace VelriNia.Manager.Bitly
{
  public partial class BitlyPostWindow : Form
	{
		#region Constructor
		/// <summary>
		/// Order matters: the controls must exist before ApplyLocalization rewrites their text, and
		/// SwitchFormMode(false) then hides the login panel, which sits at the same spot as the
		/// send panel.
		/// </summary>
		public BitlyPostWindow()
		{
			InitializeComponent();
			ApplyLocalization();
			SwitchFormMode(false);
		}

    #endregion Constructor

    #region Properties

    /// <summary>
    /// Masking flag stored directly in the password box; true, the designer default, shows system
    /// password characters.
    /// </summary>
    private bool HidePassword
    {
      set
      {
        this.textBoxPassword.UseSystemPasswordChar = value;
      }
      get
      {
        return this.textBoxPassword.UseSystemPasswordChar;
      }
    }

    private bool IsUrlValid
    {
      get
      {
        return !String.IsNullOrEmpty(txtUrl.Text) && Uri.IsWellFormedUriString(txtUrl.Text, UriKind.Absolute);
      }
    }

    /// <summary>
    /// Set only after a shorten call returns a non-empty link; otherwise it stays null.
    /// </summary>
    public string ShortUrl { get; private set; }

    /// <summary>
    /// Reads and writes the URL box directly, so a caller can prefill it before showing the dialog.
    /// </summary>
    public string Url
    {
      set
      {
        this.txtUrl.Text = value;
      }
      get
      {
        return this.txtUrl.Text;
      }
    }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Each username and password label gets a trailing colon, and the login message starts empty
    /// until a failed login fills it.
    /// </summary>
    private void ApplyLocalization()
		{
			groupBoxSend2Bitly.Text = Strings.BitlyParameters;

			lblUrl.Text = Strings.Url;
			checkBoxUseGuestAccount.Text = Strings.UseGuestAccount;
			buttonCancel.Text = Strings.Cancel;
			btnSend.Text = Strings.Send;

			labelAdditionalInfomation.Text = Strings.YouAreNotLoggedIn;

			groupBoxLoginForm.Text = Strings.LoginForm;
			labelUsername.Text = String.Format("{0}:", Strings.Username);
			labelPassword.Text = String.Format("{0}:", Strings.Password);
			btnLogin.Text = Strings.Login;
			labelLoginFormMessage.Text = String.Empty;
		}

		/// <summary>
		/// Crossed eye while the password is hidden, open eye while shown; call it after
		/// HidePassword changes so the icon matches.
		/// </summary>
		private void InitializePictureBoxPassportShowHide()
		{
			this.pictureBoxPassportShowHide.Image = !this.HidePassword ? Resources.preview_eye_20x20 : Resources.preview_eye_crossed_20x20;
		}

    /// <summary>
    /// Both group boxes share one location and size, so exactly one is visible: true shows login,
    /// false shows send. The not-logged-in notice is re-read from BitlyManager on each call, which
    /// is how it disappears after a successful login.
    /// </summary>
    private void SwitchFormMode(bool isLoginState)
		{
			this.groupBoxSend2Bitly.Visible = !isLoginState;
			this.groupBoxLoginForm.Visible = isLoginState;

			var isAuthorized = BitlyManager.Instance.IsAuthorized;
			this.labelAdditionalInfomation.Visible = !isAuthorized;
			this.pictureBoxInfoIcon.Visible = !isAuthorized;
		}

    /// <summary>
    /// Runs ClipboardManager on a new STA thread, the apartment Windows Forms clipboard access
    /// needs, carrying the current culture. The thread is not joined, so the caller continues at
    /// once.
    /// </summary>
    private void SetVelriNiaText(string shortUrl)
    {
      Thread setVelriNiaText = new Thread(() => { ClipboardManager.SetVelriNiaText(shortUrl); })
      {
        CurrentCulture = CultureInfo.CurrentCulture
      };
      setVelriNiaText.SetApartmentState(ApartmentState.STA);
      setVelriNiaText.Start();
    }

		#endregion Methods

		#region Events

		/// <summary>
		/// Starting from true and AND-ing gives e.Cancel = !IsUrlValid, e.g. an empty box sets
		/// Cancel to true.
		/// </summary>
		private void BitlyPostWindow_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool cancelEvent = true;
			cancelEvent &= this.IsUrlValid;
			e.Cancel = !cancelEvent;
		}

    /// <summary>
    /// Checks the username, then the password, stopping with a message box on the first empty one;
    /// authorizes only when not yet authorized.
    /// </summary>
    private void buttonLogin_Click(object sender, EventArgs e)
    {
      if (String.IsNullOrEmpty(textBoxUsername.Text))
      {
        MessageBox.Show(Strings.UsernameNotSpecified, Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }

      if (String.IsNullOrEmpty(textBoxPassword.Text))
      {
        MessageBox.Show(Strings.PasswordNotSpecified, Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }

      if (!BitlyManager.Instance.IsAuthorized)
      {
        try
        {
          BitlyManager.Instance.BitlyAuthorize(textBoxUsername.Text, textBoxPassword.Text);
          SwitchFormMode(false);
        }
        catch (Exception)
        {
          labelLoginFormMessage.Text = Strings.AuthorizationFailed;
        }
      }
    }

    /// <summary>
    /// Unlike btnSend_Click, an unauthorized send without the guest box ticked does not open the
    /// login panel; url just stays null.
    /// </summary>
    private void buttonSend_Click(object sender, EventArgs e)
    {
      string url = null;

      if (this.checkBoxUseGuestAccount.Checked)
      {
        try
        {
          url = BitlyManager.Instance.BitlyAnonimously(this.txtUrl.Text);
        }
        catch (Exception ex)
        {
          // The exception message is shown and url stays null, which later keeps the dialog open.
          MessageBox.Show(String.Format(Strings.BitlyShortenError, ex.Message), Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
      else
      {
        if (BitlyManager.Instance.IsAuthorized)
        {
          try
          {
            url = BitlyManager.Instance.BitlyShorten(this.txtUrl.Text);
          }
          catch (Exception ex)
          {
            MessageBox.Show(String.Format(Strings.BitlyShortenError, ex.Message), Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
        }
      }

      if (!String.IsNullOrEmpty(url))
      {
        this.ShortUrl = url;
        this.SetVelriNiaText(this.ShortUrl);

        this.Close();
      }
      else
      {
        // None keeps a modal dialog open so the user can fix the URL or log in.
        this.DialogResult = DialogResult.None;
      }
    }

		/// <summary>
		/// Back to the send panel without authorizing, so the notice stays visible.
		/// </summary>
		private void pictureBoxCloseLoginForm_Click(object sender, EventArgs e)
		{
			SwitchFormMode(false);
		}

		/// <summary>
		/// Flip masking first so the icon refresh sees the new state.
		/// </summary>
		private void pictureBoxPassportShowHide_Click(object sender, EventArgs e)
		{
			this.HidePassword = !this.HidePassword;
			InitializePictureBoxPassportShowHide();
		}

		/// <summary>
		/// Three outcomes: guest shorten, account shorten, or, when unauthorized with guest
		/// unticked, a switch to the login panel.
		/// </summary>
		private void btnSend_Click(object sender, EventArgs e)
    {
      string url = null;

      if (this.checkBoxUseGuestAccount.Checked)
      {
        try
        {
          url = BitlyManager.Instance.BitlyAnonimously(this.txtUrl.Text);
        }
        catch (Exception ex)
        {
          MessageBox.Show(String.Format(Strings.BitlyShortenError, ex.Message), Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
      }
      else
      {
        if (!BitlyManager.Instance.IsAuthorized)
        {
          // This leaves url null, so the user must log in and press Send again.
          this.SwitchFormMode(true);
        }
        else
        {
          try
          {
            url = BitlyManager.Instance.BitlyShorten(this.txtUrl.Text);
          }
          catch (Exception ex)
          {
            MessageBox.Show(String.Format(Strings.BitlyShortenError, ex.Message), Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          }
        }
      }

      // Null or empty from a failed or skipped call falls through to DialogResult.None.
      if (!String.IsNullOrEmpty(url))
      {
        this.ShortUrl = url;
        SetVelriNiaText(this.ShortUrl);
        this.Close();
      }
      else
      {
        this.DialogResult = DialogResult.None;
      }
    }

    /// <summary>
    /// Empty fields are rejected before any BitlyManager call. If already authorized, nothing
    /// happens and the login panel stays shown.
    /// </summary>
    private void btnLogin_Click(object sender, EventArgs e)
    {
      if (String.IsNullOrEmpty(this.textBoxUsername.Text))
      {
        MessageBox.Show(Strings.UsernameNotSpecified, Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }

      if (String.IsNullOrEmpty(this.textBoxPassword.Text))
      {
        MessageBox.Show(Strings.PasswordNotSpecified, Strings.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }

      if (!BitlyManager.Instance.IsAuthorized)
      {
        try
        {
          BitlyManager.Instance.BitlyAuthorize(this.textBoxUsername.Text, this.textBoxPassword.Text);
          SwitchFormMode(false);
        }
        catch (Exception)
        {
          // Exception details are dropped; only a generic failure text appears in the panel's
          // label.
          this.labelLoginFormMessage.Text = Strings.AuthorizationFailed;
        }
      }
    }

    #endregion Events
  }
}
