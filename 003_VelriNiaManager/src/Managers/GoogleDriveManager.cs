// Stand-in for the Google Drive web API (its .NET client, Google.Apis.Drive.v3, is not served here,
// and Drive is a Google sign-in service): no account is signed in, so no Drive resource can be
// looked up and every call answers that Google Drive is not available.
using System;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Managers
{
    public static class GoogleDriveManager
    {
        public const string NotAvailableMessage = "Google Drive is not available: no Google account is signed in.";

        /// <summary>
        /// The web links of the Drive resource behind a local Google Drive path, for viewing or
        /// editing; here none, with the reason as the returned error text.
        /// </summary>
        public static string GetGoogleDriveResourceWebLink(SharedFolderType sharedFolderType, string localPath, out string[] webLinks)
        {
            webLinks = Array.Empty<string>();
            return NotAvailableMessage;
        }
    }
}
