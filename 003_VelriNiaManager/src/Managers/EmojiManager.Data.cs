/*
 * Fills the shared _emojies list from the JSON resource embedded in the assembly; any failure is
 * logged and yields an empty list instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using VelriNia.Common.Log;

namespace VelriNia.Manager.Managers
{
    public static partial class EmojiManager
    {
        /// <summary>
        /// The emoji list shipped with the program (the embedded emojis.json: Value, Name, Unicode),
        /// none used yet.
        /// </summary>
        private const string EmojisResourceName = "VelriNia.Manager.Resources.Emojis.emojis.json";

        private static void InitializeEmojies()
        {
            var emojies = new List<Emoji>();
            try
            {
                using (var stream = typeof(EmojiManager).Assembly.GetManifestResourceStream(EmojisResourceName))
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                    emojies = JsonConvert.DeserializeObject<List<Emoji>>(reader.ReadToEnd()) ?? emojies;
            }
            catch (Exception ex)
            {
                Log.Error("EmojiManager.InitializeEmojies() ==> Error: " + ex.Message, ex);
            }
            // Set after the try, so every path leaves _emojies non-null: the parsed list, or the
            // empty one when reading or parsing fails or the JSON is null.
            _emojies = emojies;
        }
    }
}
