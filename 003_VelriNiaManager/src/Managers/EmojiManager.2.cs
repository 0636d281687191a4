/*
 * Keeps the shared emoji list ordered by recent use and supplies the font and color for emoji
 * label text. MoveEmojiOnTop builds a new list and assigns it to _emojies instead of reordering
 * the old one in place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VelriNia.Manager.Managers
{
    public static partial class EmojiManager
    {
        public class Emoji
        {
            public String Value { get; set; }
            public String Name { get; set; }
            public String Unicode { get; set; }
            public Boolean IsUsed { get; set; }
        }

        /// <summary>
        /// Marks the emoji as used and puts it first, with the others kept in their old order.
        /// NumberVisibleEmojies becomes the count of used entries in the old list, capped at
        /// MaxNumberVisibleEmojies. Entries are matched by Unicode, so every one sharing the chosen
        /// emoji's Unicode is dropped: moving C in [A, B, C] gives [C, A, B].
        /// </summary>
        public static void MoveEmojiOnTop(Emoji emoji)
        {
            if (emoji == null)
            {
                throw new ArgumentNullException(nameof(emoji));
            }
            NumberVisibleEmojies = 0;
            emoji.IsUsed = true;
            var rearangedEmojies = new List<Emoji>(_emojies.Count) { emoji };
            foreach (var alrearangedEmoji in _emojies)
            {
                if (alrearangedEmoji.IsUsed)
                {
                    if (NumberVisibleEmojies < MaxNumberVisibleEmojies)
                    {
                        NumberVisibleEmojies++;
                    }
                }
                if (!alrearangedEmoji.Unicode.Equals(emoji.Unicode))
                {
                    rearangedEmojies.Add(alrearangedEmoji);
                }
            }
            _emojies = rearangedEmojies;
        }

        public static Font CreateEmojiImageTextFont()
        {
            return new Font("Segoe UI", 10, FontStyle.Regular);
        }

        public static Color CreateEmojiImageTextColor()
        {
            return Color.FromArgb(241, 241, 241);
        }
    }
}
