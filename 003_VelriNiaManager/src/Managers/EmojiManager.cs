/*
 * Exposes a shared emoji list that calls InitializeEmojies on first read while the backing field
 * is null, plus a changeable visible-emoji count.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VelriNia.Manager.Managers
{
    public static partial class EmojiManager
    {
        #region Class Methods

        private static List<Emoji> _emojies;
        public static List<Emoji> Emojies
        {
            get
            {
                // The check repeats on each read, so InitializeEmojies runs again whenever the
                // field is still null.
                if (_emojies == null)
                {
                    InitializeEmojies();
                }

                return _emojies;
            }
        }

        /// <summary>
        /// Starts at the same value as MaxNumberVisibleEmojies.
        /// </summary>
        public static int NumberVisibleEmojies = 20;
        private const int MaxNumberVisibleEmojies = 20;

        #endregion
    }
}
