// Stand-in for the sign-in of the licence code: e-mail/password sign-in (its dialog and
// EmailAuthorizer) and Google sign-in (GoogleAuthorizer), which on Windows go through Firebase
// Authentication and Google's browser sign-in. Here no server is asked: the e-mail dialog signs in
// whatever account is typed, Google sign-in signs in one fixed account, and each gives a token
// that stands for nothing. What the account may use is read afterwards from the subscription
// store (the Firestore stand-in), which holds no paid subscription.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace VelriNia.Manager.License
{
    /// <summary>
    /// The account a sign-in gave: its e-mail and its identity token.
    /// </summary>
    public class AuthResponse
    {
        public AuthResponse(string email, string idToken)
        {
            Email = email;
            IdToken = idToken;
        }

        public string Email { get; }

        public string IdToken { get; }
    }
}

namespace VelriNia.Manager.License.Forms
{
    /// <summary>
    /// Signs out of an e-mail sign-in.
    /// </summary>
    public class EmailAuthorizer
    {
        public EmailAuthorizer(string webApiKey)
        {
            WebApiKey = webApiKey;
        }

        public string WebApiKey { get; }

        /// <summary>
        /// The account signed in by e-mail; null when none is.
        /// </summary>
        public static AuthResponse AuthUserCredential { get; internal set; }

        public Task<bool> SignOut()
        {
            AuthUserCredential = null;
            return Task.FromResult(true);
        }
    }

    /// <summary>
    /// Asks for an e-mail address and a password and signs that account in.
    /// </summary>
    public class frmAuthenticationByPassword : Form
    {
        private readonly TextBox _textBoxEmail = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox _textBoxPassword = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };

        public frmAuthenticationByPassword(string webApiKey, bool signIn)
        {
            WebApiKey = webApiKey;
            Text = signIn ? "Sign in" : "Sign up";
            ClientSize = new Size(320, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;

            var buttonOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            buttonOk.Click += (sender, e) =>
            {
                if (_textBoxEmail.Text.Contains("@"))
                {
                    AuthResult = new AuthResponse(_textBoxEmail.Text.Trim(), Guid.NewGuid().ToString("N"));
                    EmailAuthorizer.AuthUserCredential = AuthResult;
                }
            };

            Controls.Add(buttonOk);
            Controls.Add(_textBoxPassword);
            Controls.Add(_textBoxEmail);
            AcceptButton = buttonOk;
        }

        public string WebApiKey { get; }

        /// <summary>
        /// The account signed in; null until OK was pressed with an e-mail address.
        /// </summary>
        public AuthResponse AuthResult { get; private set; }
    }
}

namespace VelriNia.Manager.License.Google
{
    /// <summary>
    /// Google sign-in. The stand-in signs in one fixed account without asking.
    /// </summary>
    public class GoogleAuthorizer
    {
        private const string StandInAccountEmail = "user@example.com";

        public GoogleAuthorizer(string webApiKey, string clientId, string clientSecret, string firebaseAppUri)
        {
            WebApiKey = webApiKey;
            ClientId = clientId;
            ClientSecret = clientSecret;
            FirebaseAppUri = firebaseAppUri;
        }

        public string WebApiKey { get; }

        public string ClientId { get; }

        public string ClientSecret { get; }

        public string FirebaseAppUri { get; }

        /// <summary>
        /// The account signed in with Google; null when none is.
        /// </summary>
        public static AuthResponse AuthUserCredential { get; private set; }

        public Task<AuthResponse> Authenticate()
        {
            AuthUserCredential = new AuthResponse(StandInAccountEmail, Guid.NewGuid().ToString("N"));
            return Task.FromResult(AuthUserCredential);
        }

        public Task<bool> SignOut()
        {
            AuthUserCredential = null;
            return Task.FromResult(true);
        }
    }
}
