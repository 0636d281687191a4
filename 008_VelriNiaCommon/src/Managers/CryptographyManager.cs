/*
 * Encrypts and decrypts text and images with symmetric ciphers, mostly keyed from a password held
 * in static state that only InitializerCryptors sets. One family derives a Rijndael key from the
 * password with Rfc2898DeriveBytes on each call, writes a 4-byte IV length, the IV and the
 * ciphertext, and turns those bytes into a string through FileManager. A second family writes the
 * same layout as raw bytes but shares one algorithm instance that InitializerCryptors creates, so
 * that method must run before them. A third hashes the password with SHA-256 into an AES key and
 * IV and returns plain Base64, while the DES pair uses a fixed key and IV from the static
 * constructor and no password.
 */
using VelriNia.Common.Log;
using VelriNia.Common.Types;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VelriNia.Common.Managers
{
    public static class CryptographyManager
    {
        #region Properties

        /// <summary>
        /// ASCII bytes of a fixed string, passed to every Rfc2898DeriveBytes call, so one password
        /// always yields the same Rijndael key in InitializerCryptors and in the per-call methods.
        /// </summary>
        private static readonly byte[] Salt;
        /// <summary>
        /// Set only by InitializerCryptors; EncryptText, DecryptText, EncryptImage, DecryptImage
        /// and the one-argument AES methods throw ArgumentNullException while it is null or
        /// whitespace.
        /// </summary>
        private static string Password;
        /// <summary>
        /// Fixed 8-byte DES key used by DesEncryptText and DesDecryptText; DES requires exactly 8
        /// key bytes.
        /// </summary>
        private static readonly byte[] RgbKey;
        /// <summary>
        /// Fixed 8-byte DES IV, matching the DES block size; both DES methods must use the same
        /// value or decryption fails.
        /// </summary>
        private static readonly byte[] RgbIV;
        /// <summary>
        /// Created by InitializerCryptors and used by the four byte-array methods; it stays null
        /// until then, and DecryptBytesToString and DecryptBytesToImage overwrite its IV, so the
        /// next EncryptStringToBytes or EncryptImageToBytes reuses the IV last read.
        /// </summary>
        private static RijndaelManaged _rijndaelManagedAlgorithm;

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once before the class is first used, so the DES key, IV and salt exist even if
        /// InitializerCryptors is never called.
        /// </summary>
        static CryptographyManager()
        {
            RgbKey = new byte[8] { 1, 2, 3, 4, 5, 6, 7, 8 };
            RgbIV = new byte[8] { 1, 2, 3, 4, 5, 6, 7, 8 };
            Salt = Encoding.ASCII.GetBytes("FC663815-ACAD-4ABA-86BB-4A2AEB8D19EF");
        }

        #endregion

        #region Methods

        /// <summary>
        /// A method to initialize the cryptors.
        /// </summary>
        /// <param name="password">The password.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        public static void InitializerCryptors(string password)
        {
            // Kept for the string, image and AES methods, which derive their own keys from it on
            // every call.
            Password = password;

            // With the same password and salt this yields the same byte sequence each time, so the
            // key made here equals the key EncryptText and DecryptText derive per call.
            var key = new Rfc2898DeriveBytes(Password, Salt);
            _rijndaelManagedAlgorithm = new RijndaelManaged();
            // RijndaelManaged defaults to a 256-bit key and 128-bit block, so KeySize / 8 requests
            // 32 bytes; the IV stays the random one the instance generates.
            _rijndaelManagedAlgorithm.Key = key.GetBytes(_rijndaelManagedAlgorithm.KeySize / 8);

            // The derived bytes are already copied into Key, so the derivation object can be
            // released.
            key.Dispose();
        }

        /// <summary>
        /// Release resources.
        /// </summary>
        public static void ReleaseResources()
        {
            // Clear releases the shared instance's key material; the field keeps its reference,
            // and a later InitializerCryptors call replaces it with a new instance.
            if (_rijndaelManagedAlgorithm != null)
                _rijndaelManagedAlgorithm.Clear();
        }

        /// <summary>
        /// Encrypt a string.
        /// </summary>
        /// <param name="plainText">The string to encrypt.</param>
        /// <returns>Return the encrypted string.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Don't want to interrupt the workflow, just log the error.")]
        public static string EncryptText(string plainText)
        {
            // Whitespace-only input counts as missing, so "  " throws ArgumentNullException like
            // null does.
            if (string.IsNullOrWhiteSpace(plainText))
                throw new ArgumentNullException(nameof(plainText));
            if (string.IsNullOrWhiteSpace(Password))
                throw new ArgumentNullException(nameof(Password));

            string result;
            RijndaelManaged rijAlg = null;

            try
            {
                //Create the key.
                var key = new Rfc2898DeriveBytes(Password, Salt);
                // A new instance per call gets a new random IV, so encrypting the same text twice
                // gives different output.
                rijAlg = new RijndaelManaged();
                rijAlg.Key = key.GetBytes(rijAlg.KeySize / 8);
                var encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                using (var msEncrypt = new MemoryStream())
                {
                    // The layout is [4-byte IV length][IV][ciphertext]; with the 128-bit block the
                    // prefix holds 16 and the header is 20 bytes, so "hello" (5 UTF-8 bytes,
                    // padded to one 16-byte block) gives 36 bytes. ReadByteArray parses this
                    // header.
                    msEncrypt.Write(BitConverter.GetBytes(rijAlg.IV.Length), 0, 4);
                    msEncrypt.Write(rijAlg.IV, 0, rijAlg.IV.Length);

                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        //Write all data to the stream.
                        swEncrypt.Write(plainText);
                    }

                    // Runs after the writer and CryptoStream are disposed, which flushes the final
                    // padded block; MemoryStream.ToArray still works on a closed stream.
                    // DecryptText must reverse this with FileManager.StringConvertToBytes.
                    result = FileManager.BytesConvertToString(msEncrypt.ToArray(), EntryType.Text);
                }
            }
            finally
            {
                // Runs on success and failure; there is no catch, so every exception reaches the
                // caller after the per-call key is cleared.
                if (rijAlg != null)
                    rijAlg.Clear();
            }

            return result;
        }

        /// <summary>
        /// Decrypt a string.
        /// </summary>
        /// <param name="cipherText">The string to decrypt.</param>
        /// <returns>Return the decrypted string.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Don't want to interrupt the workflow, just log the error.")]
        public static string DecryptText(string cipherText)
        {
            // Same blank-input rule as EncryptText, applied to the ciphertext string.
            if (string.IsNullOrWhiteSpace(cipherText))
                throw new ArgumentNullException(nameof(cipherText));
            if (string.IsNullOrWhiteSpace(Password))
                throw new ArgumentNullException(nameof(Password));

            string result;
            RijndaelManaged rijAlg = null;

            try
            {
                //Create the key.
                var key = new Rfc2898DeriveBytes(Password, Salt);

                // Reverses the FileManager conversion done in EncryptText to recover the header
                // and ciphertext bytes.
                using (var msDecrypt = new MemoryStream(FileManager.StringConvertToBytes(cipherText, EntryType.Text)))
                {
                    rijAlg = new RijndaelManaged();
                    rijAlg.Key = key.GetBytes(rijAlg.KeySize / 8);
                    // Consumes the length prefix and IV, leaving the stream at the first
                    // ciphertext byte, where the CryptoStream starts reading.
                    rijAlg.IV = ReadByteArray(msDecrypt);
                    var decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    using (var srDecrypt = new StreamReader(csDecrypt))
                    {
                        //Read decrypter bytes from the decrypting stream.
                        result = srDecrypt.ReadToEnd();
                    }
                }
            }
            finally
            {
                if (rijAlg != null)
                    rijAlg.Clear();
            }

            return result;
        }

        /// <summary>
        /// Encrypt a string to a collection of bytes.
        /// </summary>
        /// <param name="plainText">The string.</param>
        /// <returns>Return the collection of bytes.</returns>
        public static byte[] EncryptStringToBytes(string plainText)
        {
            // This check throws to the caller instead of being logged, and its message echoes the
            // rejected value.
            if (string.IsNullOrWhiteSpace(plainText))
                throw new ArgumentNullException(nameof(plainText), "plainText: [" + (plainText ?? "null") + "]");

            byte[] encrypted = null;

            try
            {
                using (var msEncrypt = new MemoryStream())
                {
                    // Same header layout as EncryptText, but the IV is the shared one: the value
                    // generated at InitializerCryptors or the one last set by a byte-array
                    // decrypt.
                    msEncrypt.Write(BitConverter.GetBytes(_rijndaelManagedAlgorithm.IV.Length), 0, 4);
                    msEncrypt.Write(_rijndaelManagedAlgorithm.IV, 0, _rijndaelManagedAlgorithm.IV.Length);

                    var encryptor = _rijndaelManagedAlgorithm.CreateEncryptor(_rijndaelManagedAlgorithm.Key, _rijndaelManagedAlgorithm.IV);

                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        //Write all data to the stream.
                        swEncrypt.Write(plainText);
                    }

                    // Disposed only after the CryptoStream has finished writing the final block.
                    encryptor.Dispose();

                    // Read after the using blocks close so the padded last block is included.
                    encrypted = msEncrypt.ToArray();
                }
            }
            catch (Exception exception)
            {
                // Any failure after the argument check, including a null shared instance when
                // InitializerCryptors has not run, is logged and the method returns null.
                VelriNia.Common.Log.Log.Error("CryptographyManager.EncryptStringToBytes(string): Error: " + exception.Message, exception);
            }

            return encrypted;
        }

        /// <summary>
        /// Decrypt a collection of bytes to a string.
        /// </summary>
        /// <param name="bytes">The collection of bytes.</param>
        /// <returns>Return the string.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        public static string DecryptBytesToString(byte[] bytes)
        {
            // An empty array is rejected too; ReadByteArray needs at least 4 bytes for the length
            // prefix.
            if (bytes == null || bytes.Length == 0)
                throw new ArgumentNullException(nameof(bytes));

            string plainText;

            using (var msDecrypt = new MemoryStream(bytes))
            {
                // Writes the header's IV into the shared instance; the change persists and is used
                // by later byte-array encryptions.
                _rijndaelManagedAlgorithm.IV = ReadByteArray(msDecrypt);

                var decryptor = _rijndaelManagedAlgorithm.CreateDecryptor(_rijndaelManagedAlgorithm.Key, _rijndaelManagedAlgorithm.IV);

                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (var srDecrypt = new StreamReader(csDecrypt))
                {
                    //Read decrypter bytes from the decrypting stream.
                    plainText = srDecrypt.ReadToEnd();
                }

                // There is no catch in this method: a short header, wrong key or bad padding
                // propagates to the caller, and DecryptClipContent catches it.
                decryptor.Dispose();
            }

            return plainText;
        }

        /// <summary>
        /// A method to decrypt the clip content.
        /// </summary>
        /// <param name="latestClipFilePath">The path.</param>
        /// <returns>Return the object decrypted.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Don't want to interrupt the workflow, just log the error.")]
        public static object DecryptClipContent(string latestClipFilePath)
        {
            object result = null;

            try
            {
                // The file is expected to hold the layout written by EncryptStringToBytes or
                // EncryptImageToBytes, both keyed by the shared instance.
                var bytes = FileManager.ReadAllBytes(latestClipFilePath);

                // Only the extension picks the format: "a.PNG" goes to the image path; "a.txt" or
                // a name with no extension goes to the text path.
                if (latestClipFilePath.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                {
                    result = DecryptBytesToImage(bytes);
                }
                else //Text
                {
                    result = DecryptBytesToString(bytes);
                }
            }
            catch (Exception exception)
            {
                // Every exception, including a missing file or a null path, ends here, so callers
                // see only a null result.
                var exceptionMessage = exception.Message;
            }

            return result;
        }

        /// <summary>
        /// A method to encrypt a image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <returns>Return the encrypted image.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Don't want to interrupt the workflow, just log the error.")]
        public static string EncryptImage(Image image)
        {
            // Checked before Password so a null image is reported first.
            if (image == null)
                throw new ArgumentNullException(nameof(image));
            if (string.IsNullOrWhiteSpace(Password))
                throw new ArgumentNullException(nameof(Password));

            string result;
            RijndaelManaged rijAlg = null;

            try
            {
                //Create the key.
                var key = new Rfc2898DeriveBytes(Password, Salt);
                rijAlg = new RijndaelManaged();
                rijAlg.Key = key.GetBytes(rijAlg.KeySize / 8);
                var encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

                using (var msEncrypt = new MemoryStream())
                {
                    msEncrypt.Write(BitConverter.GetBytes(rijAlg.IV.Length), 0, 4);
                    msEncrypt.Write(rijAlg.IV, 0, rijAlg.IV.Length);

                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                    {
                        //Write all data to the stream.
                        var imageEncrypted = ImageToString(image, ImageFormat.Png);
                        // The PNG bytes are first turned into FileManager text, so the ciphertext
                        // covers that text rather than the raw PNG; DecryptImage must undo both
                        // steps.
                        swEncrypt.Write(imageEncrypted);
                    }

                    // Same header-plus-ciphertext layout and FileManager conversion as
                    // EncryptText, so DecryptImage parses it the same way DecryptText does.
                    result = FileManager.BytesConvertToString(msEncrypt.ToArray(), EntryType.Text);
                }
            }
            finally
            {
                if (rijAlg != null)
                    rijAlg.Clear();
            }

            return result;
        }

        /// <summary>
        /// A method to decrypt a image.
        /// </summary>
        /// <param name="cipherText">The text of the encrypted image.</param>
        /// <returns>Return the image decrypted.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Don't want to interrupt the workflow, just log the error.")]
        public static Image DecryptImage(string cipherText)
        {
            if (string.IsNullOrWhiteSpace(cipherText))
                throw new ArgumentNullException(nameof(cipherText));
            if (string.IsNullOrWhiteSpace(Password))
                throw new ArgumentNullException(nameof(Password));

            Image result;
            RijndaelManaged rijAlg = null;

            try
            {
                //Create the key.
                var key = new Rfc2898DeriveBytes(Password, Salt);

                using (var msDecrypt = new MemoryStream(FileManager.StringConvertToBytes(cipherText, EntryType.Text)))
                {
                    rijAlg = new RijndaelManaged();
                    rijAlg.Key = key.GetBytes(rijAlg.KeySize / 8);
                    // Consumes the length prefix and IV exactly as in DecryptText.
                    rijAlg.IV = ReadByteArray(msDecrypt);
                    // The text decrypted below is the FileManager form of the PNG bytes, which
                    // StringToImage converts back into an image.
                    var decryptor = rijAlg.CreateDecryptor(rijAlg.Key, rijAlg.IV);

                    using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    using (var srDecrypt = new StreamReader(csDecrypt))
                    {
                        //Read decrypter bytes from the decrypting stream.
                        result = StringToImage(srDecrypt.ReadToEnd());
                    }
                }
            }
            finally
            {
                if (rijAlg != null)
                    rijAlg.Clear();
            }

            return result;
        }

        /// <summary>
        /// Encrypt a image to a collection of bytes.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <returns>Return the collection of bytes.</returns>
        public static byte[] EncryptImageToBytes(Image image)
        {
            // Throws before the try, so a null image reaches the caller while later errors are
            // only logged.
            if (image == null)
                throw new ArgumentNullException(nameof(image));

            byte[] encrypted = null;

            try
            {
                using (var msEncrypt = new MemoryStream())
                {
                    msEncrypt.Write(BitConverter.GetBytes(_rijndaelManagedAlgorithm.IV.Length), 0, 4);
                    msEncrypt.Write(_rijndaelManagedAlgorithm.IV, 0, _rijndaelManagedAlgorithm.IV.Length);

                    var encryptor = _rijndaelManagedAlgorithm.CreateEncryptor(_rijndaelManagedAlgorithm.Key, _rijndaelManagedAlgorithm.IV);

                    using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (var swEncrypt = new BinaryWriter(csEncrypt))
                    {
                        //Write all data to the stream.
                        using (var memoryStream = new MemoryStream())
                        {
                            // Unlike EncryptImage, the PNG bytes are encrypted directly with no
                            // text step, so only DecryptBytesToImage reads this output.
                            image.Save(memoryStream, ImageFormat.Png);
                            var imageBytes = memoryStream.ToArray();
                            // BinaryWriter.Write(byte[]) writes the raw bytes with no length
                            // prefix, so the plaintext is exactly the PNG data.
                            swEncrypt.Write(imageBytes);
                        }
                    }

                    // Released after the CryptoStream has flushed the final block.
                    encryptor.Dispose();

                    encrypted = msEncrypt.ToArray();
                }
            }
            catch (Exception exception)
            {
                // After logging, the method returns null.
                VelriNia.Common.Log.Log.Error("CryptographyManager.EncryptImageToBytes(Image): Error: " + exception.Message, exception);
            }

            return encrypted;
        }

        /// <summary>
        /// Decrypt a collection of bytes to a image.
        /// </summary>
        /// <param name="bytes">The collection of bytes.</param>
        /// <returns>Return the image.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        public static Image DecryptBytesToImage(byte[] bytes)
        {
            // Same header requirement as DecryptBytesToString.
            if (bytes == null || bytes.Length == 0)
                throw new ArgumentNullException(nameof(bytes));

            Image image;

            using (var msDecrypt = new MemoryStream(bytes))
            {
                // Overwrites the shared IV, as DecryptBytesToString does.
                _rijndaelManagedAlgorithm.IV = ReadByteArray(msDecrypt);

                var decryptor = _rijndaelManagedAlgorithm.CreateDecryptor(_rijndaelManagedAlgorithm.Key, _rijndaelManagedAlgorithm.IV);

                // Image.FromStream below reads the decrypted PNG straight from the CryptoStream
                // exposed as the reader's base stream; its second argument enables embedded color
                // management.
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (var srDecrypt = new BinaryReader(csDecrypt))
                {
                    //Read decrypter bytes from the decrypting stream.
                    image = Image.FromStream(srDecrypt.BaseStream, true);
                }
            }

            return image;
        }

        /// <summary>
        /// This method is only to backup the data.
        /// </summary>
        public static string DesEncryptText(string text)
        {
            try
            {
                // The key and IV come from the static fields, not Password, so this works before
                // InitializerCryptors.
                DES des = DES.Create();
                ICryptoTransform transform = des.CreateEncryptor(RgbKey, RgbIV);
                // Encoding.Unicode is UTF-16LE with two bytes per character: "ab" becomes 4 bytes,
                // padded to one 8-byte DES block.
                byte[] inputBuffer = System.Text.Encoding.Unicode.GetBytes(text);
                // TransformFinalBlock encrypts and pads the whole buffer in one call; the 8-byte
                // result for "ab" becomes a 12-character Base64 string.
                return Convert.ToBase64String(transform.TransformFinalBlock(inputBuffer, 0, inputBuffer.Length));
            }
            catch
            {
                // Any failure, including null text, returns null instead of throwing.
                return null;
            }
        }

        /// <summary>
        /// This method is only to backup the data.
        /// </summary>
        public static string DesDecryptText(string text)
        {
            try
            {
                DES des = DES.Create();
                ICryptoTransform transform = des.CreateDecryptor(RgbKey, RgbIV);
                // Text that is not valid Base64 throws FormatException, which the catch turns into
                // null.
                byte[] inputBuffer = Convert.FromBase64String(text);
                byte[] outputBuffer = transform.TransformFinalBlock(inputBuffer, 0, inputBuffer.Length);
                // Decoded as UTF-16 to match the encoding DesEncryptText used.
                return System.Text.Encoding.Unicode.GetString(outputBuffer);
            }
            catch
            {
                // Callers get null for bad Base64, a wrong key and a null argument alike.
                return null;
            }
        }

        /// <summary>
        /// Convert a string to image.
        /// </summary>
        /// <param name="text">The string.</param>
        /// <returns>Return the image.</returns>
        private static Image StringToImage(string text)
        {
            // Inverse of ImageToString: recovers the PNG bytes from the FileManager text.
            var byteArray = FileManager.StringConvertToBytes(text, EntryType.Text);
            var stream = new MemoryStream(byteArray, 0, byteArray.Length);
            stream.Write(byteArray, 0, byteArray.Length);
            // The stream is not disposed here; the second argument enables the image's embedded
            // color management data.
            return Image.FromStream(stream, true);
        }

        /// <summary>
        /// Convert a image to a string.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="format">The format.</param>
        /// <returns>Return the string.</returns>
        private static string ImageToString(Image image, ImageFormat format)
        {
            using (var stream = new MemoryStream())
            {
                // Encodes the image in the given format; EncryptImage passes PNG.
                image.Save(stream, format);
                // StringToImage must reverse this with FileManager.StringConvertToBytes.
                return FileManager.BytesConvertToString(stream.ToArray(), EntryType.Text);
            }
        }

        /// <summary>
        /// A method to read byte[] from stream.
        /// </summary>
        /// <param name="s">The stream.</param>
        /// <returns>Return the byte[] read.</returns>
        private static byte[] ReadByteArray(Stream s)
        {
            // Four bytes, matching the prefix written with BitConverter.GetBytes(int); both sides
            // use the machine's byte order.
            var rawLength = new byte[sizeof(int)];
            // Input shorter than 4 bytes, for example 3 bytes, throws SystemException.
            if (s.Read(rawLength, 0, rawLength.Length) != rawLength.Length)
                throw new SystemException("Stream did not contain properly formatted byte array");

            // The usual prefix of 16 allocates a 16-byte IV buffer; a negative length from corrupt
            // input makes the array creation throw OverflowException.
            var buffer = new byte[BitConverter.ToInt32(rawLength, 0)];
            // A length larger than the bytes left, such as prefix 16 with only 10 bytes after it,
            // throws; a MemoryStream returns every requested byte when they are available.
            if (s.Read(buffer, 0, buffer.Length) != buffer.Length)
                throw new SystemException("Did not read byte array properly");

            return buffer;
        }

        /// <summary>
        /// A method to AES encrypt a text.
        /// </summary>
        /// <param name="plainText">The texto to encrypt.</param>
        /// <returns>Return the text encrypted.</returns>
        public static string AesEncryptText(string plainText)
        {
            if (string.IsNullOrWhiteSpace(plainText))
                throw new ArgumentNullException(nameof(plainText));
            if (string.IsNullOrWhiteSpace(Password))
                throw new ArgumentNullException(nameof(Password));

            // keys[0] is the 32-byte SHA-256 hash of the UTF-8 password and keys[1] its first 16
            // bytes; both are fixed per password, so the same text and password always give the
            // same Base64 output.
            var keys = GetSHA256HashKeys(Password);

            // The output is Base64 of the ciphertext with no IV header, unlike the Rijndael
            // methods, so only the AES decrypt methods read it.
            return AesEncryptTextToBase64String(plainText, keys[0], keys[1]);
        }

        /// <summary>
        /// A method to AES decrypt a text.
        /// </summary>
        /// <param name="cipherText">The text to decrypt.</param>
        /// <returns>Return the text decrypted.</returns>
        public static string AesDecryptText(string cipherText)
        {
            if (string.IsNullOrWhiteSpace(cipherText))
                throw new ArgumentNullException(nameof(cipherText));
            if (string.IsNullOrWhiteSpace(Password))
                throw new ArgumentNullException(nameof(Password));

            // Uses the stored Password; the two-argument overload takes the password from the
            // caller instead and does not need InitializerCryptors.
            var keys = GetSHA256HashKeys(Password);

            return AesDecryptBase64StringToText(cipherText, keys[0], keys[1]);
        }

        /// <summary>
        /// A method to AES decrypt a text.
        /// </summary>
        /// <param name="cipherText">The text to decrypt.</param>
        /// <param name="userPassword">The password.</param>
        /// <returns>Return the text decrypted.</returns>
        public static string AesDecryptText(string cipherText, string userPassword)
        {
            if (string.IsNullOrWhiteSpace(cipherText))
                throw new ArgumentNullException(nameof(cipherText));
            if (string.IsNullOrWhiteSpace(userPassword))
                throw new ArgumentNullException(nameof(userPassword));

            // Keys derived here match AesEncryptText's only if userPassword equals the Password
            // used at encryption.
            var keys = GetSHA256HashKeys(userPassword);

            return AesDecryptBase64StringToText(cipherText, keys[0], keys[1]);
        }

        /// <summary>
        /// Get SHA-256 hash keys.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns>Return the keys.</returns>
        private static byte[][] GetSHA256HashKeys(string password)
        {
            // Element 0 holds the key and element 1 the IV.
            var keys = new byte[2][];
            var encoding = Encoding.UTF8;
            HashAlgorithm hash = new SHA256CryptoServiceProvider();
            var bytesPassword = encoding.GetBytes(password);
            var bytesPasswordIv = encoding.GetBytes(password);
            // Both hashes come from identical bytes, so passwordHashIv equals passwordHash until
            // it is resized.
            var passwordHash = hash.ComputeHash(bytesPassword);
            var passwordHashIv = hash.ComputeHash(bytesPasswordIv);

            //Need 16 bytes for IV
            Array.Resize(ref passwordHashIv, 16);
            // The key stays 32 bytes, which AES accepts as a 256-bit key.
            keys[0] = passwordHash;
            keys[1] = passwordHashIv;

            return keys;
        }

        /// <summary>
        /// AES encrypt a string.
        /// </summary>
        /// <param name="plainText">The string.</param>
        /// <param name="secretKey">The secret key.</param>
        /// <param name="initializationVector">The initialization vector.</param>
        /// <returns>Return the string encrypted.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "My using is ok.")]
        private static string AesEncryptTextToBase64String(string plainText, byte[] secretKey, byte[] initializationVector)
        {
            if (string.IsNullOrWhiteSpace(plainText))
                throw new ArgumentNullException(nameof(plainText));
            if (secretKey == null || secretKey.Length == 0)
                throw new ArgumentNullException(nameof(secretKey));
            if (initializationVector == null || initializationVector.Length == 0)
                throw new ArgumentNullException(nameof(initializationVector));

            //Encrypt text
            string cipherText = null;

            // AesManaged defaults to CBC mode with PKCS7 padding, the same defaults as Aes.Create
            // in the decrypt method, so their outputs interoperate.
            using (AesManaged aesManaged = new AesManaged())
            {
                // Setting Key checks its length: the 32-byte hash is accepted, and other sizes
                // throw CryptographicException.
                aesManaged.Key = secretKey;
                // The IV must be 16 bytes, the AES block size, which is why GetSHA256HashKeys
                // truncates the hash.
                aesManaged.IV = initializationVector;
                var encryptor = aesManaged.CreateEncryptor(aesManaged.Key, aesManaged.IV);
                using (MemoryStream memoryStream = new MemoryStream())
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                {
                    using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                    {
                        streamWriter.Write(plainText);
                    }

                    // Read after the StreamWriter is disposed, which closes the CryptoStream and
                    // writes the padded final block; 5 plaintext bytes give 16 ciphertext bytes
                    // and 24 Base64 characters.
                    cipherText = Convert.ToBase64String(memoryStream.ToArray());
                }
            }

            return cipherText;
        }

        /// <summary>
        /// AES decrypt a string.
        /// </summary>
        /// <param name="cipherText">The string.</param>
        /// <param name="secretKey">The secret key.</param>
        /// <param name="initializationVector">The initialization vector.</param>
        /// <returns>Return the string decrypted.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "I use an EntryValidator to validate all the arguments.")]
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "My using is ok.")]
        private static string AesDecryptBase64StringToText(string cipherText, byte[] secretKey, byte[] initializationVector)
        {
            if (string.IsNullOrWhiteSpace(cipherText))
                throw new ArgumentNullException(nameof(cipherText));

            // Text that is not valid Base64 throws FormatException here.
            var cipherTextBytes = Convert.FromBase64String(cipherText);
            if (cipherTextBytes == null || cipherTextBytes.Length == 0)
                throw new ArgumentNullException(nameof(cipherTextBytes));
            if (secretKey == null || secretKey.Length == 0)
                throw new ArgumentNullException(nameof(secretKey));
            if (initializationVector == null || initializationVector.Length == 0)
                throw new ArgumentNullException(nameof(initializationVector));

            string plainText = null;

            //Decrypt encrypted data
            using (Aes aesManaged = Aes.Create())
            {
                // Key and IV must equal those used to encrypt, or decryption fails or gives
                // different text.
                aesManaged.Key = secretKey;
                aesManaged.IV = initializationVector;
                var decryptor = aesManaged.CreateDecryptor(aesManaged.Key, aesManaged.IV);
                using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
                using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                using (StreamReader streamReader = new StreamReader(cryptoStream))
                {
                    // Decryption errors surface here and propagate to the caller, since there is
                    // no catch.
                    plainText = streamReader.ReadToEnd();
                }
            }

            return plainText;
        }

        #endregion
    }
}
