using Google.Cloud.Firestore;
using VelriNia.Manager.License;

namespace VelriNia.Manager.Helpers
{
    /// <summary>
    /// The subscriptions the licence code reads from Firestore.
    /// </summary>
    internal static class FirestoreHelper
    {
        /// <summary>
        /// The Firebase project of the licensing data (the placeholder of LicenseManager's
        /// FirebaseAppUri).
        /// </summary>
        private const string FirebaseProjectId = "YOUR_FIREBASE_PROJECT";

        /// <summary>
        /// The subscription record of the signed-in account (its document is named after the
        /// e-mail, see LicenseManager.Email2SubscriptionId); null when the account has none.
        /// </summary>
        /// <param name="idToken">The account's identity token from the sign-in.</param>
        /// <param name="webApiKey">The Firebase web API key of the program.</param>
        /// <param name="email">The account's e-mail address.</param>
        public static FirestoreLicenseRecord GetSubscription(string idToken, string webApiKey, string email)
        {
            var subscriptionId = LicenseManager.Email2SubscriptionId(email);
            if (string.IsNullOrEmpty(idToken) || string.IsNullOrEmpty(subscriptionId))
            {
                return null;
            }

            var repository = new LicensingRepository(FirestoreDb.Create(FirebaseProjectId));
            return repository.Get(new FirestoreLicenseRecord { Id = subscriptionId });
        }
    }
}
