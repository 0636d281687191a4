/*
 * Signs a user in by e-mail and password or by Google, fetches that user's licence record from
 * Firestore, and activates the record's product key through LicenseHelper's TurboActivate
 * instance, which must already exist. A single instance, created on first access, keeps the
 * signed-in User that SignOut reads and the fetched Subscription. SignIn both returns its outcome
 * and plan and raises SignInCompleted with the same pair. Two static helpers convert between
 * e-mail addresses and subscription id strings.
 */
using VelriNia.Manager.Helpers;
using System;
using System.Threading.Tasks;
using VelriNia.Manager.License.Forms;
using VelriNia.Manager.License.Google;
using Google.Cloud.Firestore;
using System.Net.Http;
using Newtonsoft.Json;
using VelriNia.Manager.License.wyDay;

namespace VelriNia.Manager.License
{
    class LicenseManager
    {
        private static LicenseManager _instance = null;

        private const string WebApiKey = "YOUR_WEB_API_KEY";
        private const string GoogleClientId = "YOUR_GOOGLE_CLIENT_ID";
        private const string GoogleClientSecret = "YOUR_GOOGLE_CLIENT_SECRET";
        private const string FirebaseAppKey = "YOUR_WEB_API_KEY";
        private const string FirebaseAppUri = "https://YOUR_FIREBASE_PROJECT.firebaseio.com";

        public event EventHandler<(SigInResults, SubscriptionPlans)> SignInCompleted;
        public FirestoreLicenseRecord Subscription { get; private set; }

        private LicenseManager()
        { }

        public static LicenseManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LicenseManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Any previous user is dropped first, so a cancelled dialog or an unhandled method ends as
        /// Cancel. If either authentication path throws, SignIn exits before the event is raised;
        /// every other path raises it, including Cancel.
        /// </summary>
        public (SigInResults, SubscriptionPlans) SignIn(AuthMethod method)
        {
            var result = SigInResults.Cancel;
            SubscriptionPlans plan = SubscriptionPlans.Free;
            if (AuthUser != null)
            {
                AuthUser = null;
            }
            switch (method)
            {
                case AuthMethod.Email:
                    AuthUser = AuthPassword();
                    break;
                case AuthMethod.Google:
                    AuthUser = AsyncHelpers.RunSync(() => AuthGoogle());
                    break;
            }

            if (AuthUser != null)
            {
                // The lookup uses the new user's ID token and e-mail. A null record, or one
                // without a product key, gives SubscriptionMissing.
                Subscription = FirestoreHelper.GetSubscription(AuthUser.Token, WebApiKey, AuthUser.Email);

                if (Subscription != null && !string.IsNullOrEmpty(Subscription.ProductKey))
                {
                    try
                    {
                        // The key is saved, activated online, and then CheckGenuineness refreshes
                        // the cached state that the IsGenuine and IsExpired checks below read.
                        // Without that refresh, those checks would see the state from before
                        // activation.
                        LicenseHelper.TurboActivate.CheckAndSavePKey(Subscription.ProductKey,
                            TA_Flags.TA_SYSTEM);

                        LicenseHelper.TurboActivate.Activate(null);

                        LicenseHelper.CheckGenuineness();
                        result = SigInResults.Ok;
                    }
                    catch (TurboActivateException ex)
                    {
                        System.Windows.Forms.MessageBox.Show("TurboActivateException " + ex.Message, "Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        result = SigInResults.TurboActivateException;
                    }

                    // Genuineness overrides the outcome of the activation step. When the key is
                    // neither genuine nor expired, the result stays at Ok or
                    // TurboActivateException from that step, and the plan stays Free.
                    if (LicenseHelper.IsGenuine)
                    {
                        result = SigInResults.Ok;

                        // PlanId carries the plan's numeric value, so "1" becomes
                        // (SubscriptionPlans)1; a non-numeric PlanId leaves the plan at Free.
                        if (int.TryParse(Subscription.PlanId, out int val))
                        {
                            plan = (SubscriptionPlans)val;
                        }
                    }
                    else if (LicenseHelper.IsExpired)
                    {
                        result = SigInResults.SubscriptionExpired;

                        try
                        {
                            // A failure to deactivate is ignored, and the result stays
                            // SubscriptionExpired.
                            LicenseHelper.TurboActivate.Deactivate(true);
                        }
                        catch (TurboActivateException)
                        { }
                    }
                }
                else
                {
                    result = SigInResults.SubscriptionMissing;
                }
            }
            else
            {
                result = SigInResults.Cancel;
            }

            SignInCompleted?.Invoke(this, (result, plan));


            return (result, plan);
        }
        /// <summary>
        /// Gives null for a string without '@' and returns null or empty input unchanged. Otherwise
        /// every '_' is doubled, then every '.' in the whole address becomes '_': a_b.c@mail gives
        /// a__b_c@mail.
        /// </summary>
        public static string Email2SubscriptionId(string email)
        {
            return !string.IsNullOrEmpty(email) ? email.IndexOf('@') != -1 ? email.Replace("_", "__").Replace('.', '_') : null : email;
        }

        /// <summary>
        /// Only the part before the first '@' is converted: each '_' becomes '.', then each '..'
        /// becomes '_', so a__b_c@mail gives a_b.c@mail. Input without '@' gives null; null or
        /// empty input is returned unchanged.
        /// </summary>
        public static string SubscriptionId2Email(string subscriptionId)
        {
            if (!string.IsNullOrEmpty(subscriptionId))
            {
                var atSignIndex = subscriptionId.IndexOf('@');
                if (atSignIndex != -1)
                {
                    var idPart = subscriptionId.Substring(0, atSignIndex);
                    var emailPart = subscriptionId.Substring(atSignIndex);
                    return idPart.Replace('_', '.').Replace("..", "_") + emailPart;
                }
                else
                {
                    return null;
                }
            }
            return subscriptionId;
        }       

        /// <summary>
        /// Signs out through the authorizer that matches the user's method, and only when that
        /// authorizer's static credential is set. Because this is async void, callers can neither
        /// await it nor catch its exceptions.
        /// </summary>
        public async void SignOut()
        {
            if (AuthUser != null)
            {
                switch (AuthUser.Method)
                {
                    case AuthMethod.Email:
                        if (EmailAuthorizer.AuthUserCredential != null)
                        {
                            var eAuthorizer = new EmailAuthorizer(WebApiKey);
                            await eAuthorizer.SignOut();
                        }
                        break;

                    case AuthMethod.Google:
                        if (GoogleAuthorizer.AuthUserCredential != null)
                        {
                            var gAuthorizer = new GoogleAuthorizer(WebApiKey, GoogleClientId, GoogleClientSecret, FirebaseAppUri);
                            await gAuthorizer.SignOut();
                        }
                        break;
                }
            }
        }

        public User AuthUser { get; private set; }

        /// <summary>
        /// Shows the modal e-mail sign-in form. Any dialog result other than OK returns null, but
        /// OK without an authorization result throws.
        /// </summary>
        private User AuthPassword()
        {
            var authorization = new frmAuthenticationByPassword(WebApiKey, true);
            if (authorization.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (authorization.AuthResult != null)
                {                    
                    return new User(authorization.AuthResult.Email, authorization.AuthResult.IdToken, AuthMethod.Email);
                }
                else
                {
                    throw new Exception("Something went wrong. Authorization results are empty.");
                }
            }

            return null;
        }

        /// <summary>
        /// Every failure, including an empty result, is rethrown as a plain Exception that carries
        /// only the original message.
        /// </summary>
        private async Task<User> AuthGoogle()
        {
            try
            {
                var gAuthorizer = new GoogleAuthorizer(WebApiKey, GoogleClientId, GoogleClientSecret, FirebaseAppUri);
                var result = await gAuthorizer.Authenticate();
                if (result != null)
                {
                    return new User(result.Email, result.IdToken, AuthMethod.Google);
                }
                else
                {
                    throw new Exception("Something went wrong. Authorization results are empty.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Something went wrong. Authorization completed with exception. " + ex.Message);
            }

        }

    }
}
