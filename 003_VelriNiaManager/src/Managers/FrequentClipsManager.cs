/*
 * Counts how often each clip path is used, in a static dictionary keyed by path. It saves and
 * loads those counts from a file, passing each path through CryptographyManager's DES text
 * routines. The first explicit path given to RestoreFrequentClipsData becomes the default that
 * later parameterless Save and Restore calls use, so a restore with a path should come before
 * them.
 */
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using System.Collections.Generic;

namespace VelriNia.Manager.Managers
{
    public static class FrequentClipsManager
    {
        private static Dictionary<string, int> FrequentClipsData = new Dictionary<string, int>();
        private static string FrequentClipsDataFilePath;

        public static void ClearFrequentClipsData()
        {
            FrequentClipsData.Clear();
        }

        public static void AddFrequentClipData(string filePath)
        {
            if (FrequentClipsData.ContainsKey(filePath))
            {
                FrequentClipsData[filePath] += 1;
                return;
            }
            FrequentClipsData.Add(filePath, 1);
        }

        public static void SaveFrequentClipsData(string filePath = null)
        {
            if (filePath == null)
            {
                filePath = FrequentClipsDataFilePath;
            }
            // With no counts, the file is overwritten with empty text instead of a serialized
            // dictionary.
            if (FrequentClipsData.Count == 0)
            {
                FileManager.WriteAllText(filePath, string.Empty, EntryType.File);
                return;
            }
            Dictionary<string, int> encryptedFrequentClipsData = new Dictionary<string, int>();
            foreach (var fileData in FrequentClipsData)
            {
                // An entry whose key fails to encrypt, or whose encrypted key is already in the
                // dictionary, is silently left out of the saved file.
                try
                {
                    string encryptedKey = CryptographyManager.DesEncryptText(fileData.Key);
                    int value = fileData.Value;
                    encryptedFrequentClipsData.Add(encryptedKey, value);
                }
                catch { }
            }
            FileManager.Serialize(filePath, encryptedFrequentClipsData);
        }

        public static void RestoreFrequentClipsData(string filePath = null)
        {
            if (filePath == null)
            {
                filePath = FrequentClipsDataFilePath;
            }
            else if (FrequentClipsDataFilePath == null)
            {
                FrequentClipsDataFilePath = filePath;
            }
            if (FileManager.FileExists(filePath))
            {
                object objectData = FileManager.Deserialize(filePath);
                // Any content other than a string-to-int dictionary discards the in-memory counts,
                // including those added before the restore.
                if (objectData is Dictionary<string, int>)
                {
                    foreach (var fileData in (Dictionary<string, int>)objectData)
                    {
                        try
                        {
                            string decryptedKey = CryptographyManager.DesDecryptText(fileData.Key);
                            int value = fileData.Value;
                            // Loaded counts are merged into the current dictionary. If a path is
                            // already present, Add throws, so that saved entry is skipped and the
                            // in-memory count stays.
                            FrequentClipsData.Add(decryptedKey, value);
                        }
                        catch { }
                    }
                }
                else
                {
                    FrequentClipsData = new Dictionary<string, int>();
                    return;
                }
            }
            else
            {
                // A missing file is created so later saves have a target, and no counts are
                // loaded.
                FileManager.CreateFile(filePath);
            }
        }
    }
}
