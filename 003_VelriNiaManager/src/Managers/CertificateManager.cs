using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using CC = VelriNia.Common.Log;

namespace VelriNia.Manager.Managers
{

    /// <summary>
    /// Represents a certificate manager.
    /// </summary>
    public static class CertificateManager
    {

        #region Methods (6) 

        // Public Methods (5) 

        /// <summary>
        /// Creates an X509 certificate object from
        /// a file signed with the authenticode certificate.
        /// </summary>
        /// <param name="filePath">A signed executable (EXE, dynamic-link
        /// library, or driver file) containing an X.509 certificate.
        /// If it is empty, the executable of the current process is used.</param>
        /// <returns>A new instance of the X509Certificate class.</returns>
        public static X509Certificate2 CreateX509Certificate2FromSignedFile(string filePath)
        {
            X509Certificate2 result = null;
            try
            {
                // A null or empty path means the running executable's own signature is read.
                if (string.IsNullOrEmpty(filePath))
                {
                    filePath = Process.GetCurrentProcess().MainModule.FileName;
                }

                // CreateFromSignedFile throws for an unsigned or unreadable file. That case is
                // logged and null is returned. The result is wrapped as X509Certificate2 to match
                // the return type.
                result = new X509Certificate2(X509Certificate.CreateFromSignedFile(filePath));
            }
            catch (Exception ex)
            {
                CC.Log.Error("CertificateManager.CreateX509Certificate2FromSignedFile(string) => Failed to create a certificate from the signed file. Error message: " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Creates an X509 certificate object from a PKCS7 signed file.
        /// </summary>
        /// <param name="certificateFilePath">A signed PKCS7 file;
        /// the file must represent a valid certificate.</param>
        /// <returns>A new instance of the X509Certificate class.</returns>
        public static X509Certificate CreateX509CertificateFromCertFile(string certificateFilePath)
        {
            X509Certificate result = null;
            try
            {
                // Thrown inside the try, so an empty path only logs an error and null is returned.
                if (string.IsNullOrEmpty(certificateFilePath))
                {
                    throw new ArgumentNullException("certificateFilePath");
                }

                // Any read or parse failure also ends in the catch, and the method returns null.
                result = X509Certificate.CreateFromCertFile(certificateFilePath);
            }
            catch (Exception ex)
            {
                CC.Log.Error("CertificateManager.CreateX509CertificateFromCertFile(string) => Failed to create a certificate from the specified PKCS7 signed file. Error message: " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Get a certificate from the store by it thumbprint.
        /// </summary>
        /// <param name="thumbprint">Hash/thumbprint for the certificate.</param>
        /// <param name="storeName">Platform-specific certificate store, derived from StoreName.</param>
        /// <param name="storeLocation">Store location, derived from StoreLocation.</param>
        /// <returns>
        /// A new instance of the X509Certificate2 class.
        /// </returns>
        public static X509Certificate2 GetCertificateFromStoreByThumbprint(string thumbprint, StoreName storeName = StoreName.My, StoreLocation storeLocation = StoreLocation.CurrentUser)
        {
            X509Certificate2 result = null;
            try
            {
                // Thrown inside the try, so an empty thumbprint is logged and null is returned.
                if (string.IsNullOrEmpty(thumbprint))
                {
                    throw new ArgumentNullException("thumbprint");
                }

                // The store is opened read-only. The search does not need write access.
                var store = new X509Store(storeName, storeLocation);
                store.Open(OpenFlags.ReadOnly);
                X509Certificate2Enumerator enumerator = store.Certificates.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    X509Certificate2 cert = enumerator.Current;
                    // Thumbprint is a hex string, so the comparison ignores case. The first
                    // certificate that matches wins.
                    if (thumbprint.Equals(cert.Thumbprint, StringComparison.OrdinalIgnoreCase))
                    {
                        result = cert;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CC.Log.Error("CertificateManager.CreateX509CertificateFromCertFile(string) => Unable to find a certificate in the store (store name:" + storeName.ToString() + ", store location: " + storeLocation.ToString() +"). Error message: " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Signs a file with a default configuration
        /// </summary>
        /// <param name="filePath">Path to file that has to be signed</param>
        /// <returns>Signing result</returns>
        public static bool SignFile(string filePath)
        {
            var signtoolPath = string.Empty;
            var p12Path = string.Empty;
            var p12Password = string.Empty;
            var timestampUrl = string.Empty;

            return SignFile(signtoolPath,
                            p12Path,
                            p12Password,
                            timestampUrl,
                            filePath);
        }

        /// <summary>
        /// Signs a file with a custom configuration
        /// </summary>
        /// <param name="signtoolPath">Path to signtool.exe</param>
        /// <param name="p12Path">Path to P12 file</param>
        /// <param name="p12Password">P12 file password</param>
        /// <param name="timestampUrl">Timestamp url</param>
        /// <param name="filePath">Path to file that need to be signed</param>
        /// <returns>Signing result</returns>
        public static bool SignFile(string signtoolPath, string p12Path, string p12Password, string timestampUrl, string filePath)
        {
            var result = false;

            // Every failure, including the validation throws below, ends in the catch, so this
            // method returns false instead of throwing.
            try
            {
                if (!File.Exists(signtoolPath))
                {
                    // The exception message is just the parameter name, so the log shows which
                    // path was not found.
                    throw new FileNotFoundException("signtoolPath");
                }

                if (!File.Exists(p12Path))
                {
                    throw new FileNotFoundException("p12Path");
                }

                if (string.IsNullOrWhiteSpace(p12Password))
                {
                    throw new ArgumentNullException("p12Password");
                }

                if (string.IsNullOrWhiteSpace(timestampUrl))
                {
                    throw new ArgumentNullException("timestampUrl");
                }

                if (!File.Exists(filePath))
                {
                    throw new FileNotFoundException("filePath");
                }

                // Every value goes through EscapeArgument because each one sits inside quotes. /tr
                // gives an RFC 3161 timestamp server, and /td and /fd make both timestamp and file
                // digests SHA-256. This string holds the P12 password, so it must never be logged.
                var arguments = string.Format("sign /a /as /f \"{0}\" /p \"{1}\" /tr \"{2}\" /td sha256 /fd sha256 \"{3}\"",
                                              EscapeArgument(p12Path), EscapeArgument(p12Password), EscapeArgument(timestampUrl), EscapeArgument(filePath));

                using (var process = Process.Start(new ProcessStartInfo
                {
                    FileName = signtoolPath,
                    Arguments = arguments,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                }))
                {
                    var stdout = process.StandardOutput.ReadToEnd();
                    var stderr = process.StandardError.ReadToEnd();
                    // ExitCode may only be read after the process has exited.
                    process.WaitForExit();
                    if (process.ExitCode == 0)
                    {
                        result = true;
                    }
                    else
                    {
                        // Only the exit code and stderr are logged. stdout and the arguments are
                        // left out, so the password stays out of the log.
                        CC.Log.Warning("CertificateManager.SignFile(string, string, string, string, string) => Signing failed. Process.ExitCode: " + process.ExitCode.ToString() + (string.IsNullOrWhiteSpace(stderr) ? string.Empty : ", Error: " + stderr));
                    }
                }

            }
            catch (Exception ex)
            {
                CC.Log.Error("CertificateManager.SignFile(string, string, string, string, string) => Signing failed. Error message: " + ex.Message);
            }

            return result;
        }

        // Private Methods (1) 

        /// <summary>
        /// Escapes a value so that it stays a single quoted command line argument.
        /// </summary>
        /// <param name="value">Value placed between quotes</param>
        /// <returns>Escaped value</returns>
        private static string EscapeArgument(string value)
        {
            // Null or empty is returned unchanged, so the caller's surrounding quotes still
            // produce an empty argument.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var builder = new StringBuilder();
            var backslashes = 0;
            // Backslashes are counted rather than copied at once, because how many are needed
            // depends on whether a quote follows them.
            foreach (var ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }

                if (ch == '"')
                {
                    // Before a quote, each pending backslash is doubled and one more escapes the
                    // quote itself. For example, a\"b becomes a\\\"b, which the command-line
                    // parser reads back as a\"b.
                    builder.Append('\\', backslashes * 2 + 1);
                }
                else
                {
                    // Backslashes not followed by a quote are literal to the parser and are copied
                    // unchanged.
                    builder.Append('\\', backslashes);
                }

                backslashes = 0;
                builder.Append(ch);
            }

            // The value is followed by the closing quote, so trailing backslashes are doubled.
            // Otherwise the last one would escape that quote. For example, C:\dir\ becomes
            // C:\dir\\, and "C:\dir\\" parses as C:\dir\.
            builder.Append('\\', backslashes * 2);
            return builder.ToString();
        }
        #endregion Methods 

    }

}
