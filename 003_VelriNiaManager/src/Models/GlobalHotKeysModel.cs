/*
 * Models a global hotkey as up to two modifier keys plus one key, with flags for being enabled,
 * modified, and failing registration. GetHotKeysAsString renders the combination as abbreviation
 * text, and CreateGlobalHotKeysModel parses such text back, using "+" as the default joiner.
 * ToString builds a separate form with the GetKeyCombination extension. Equality and hashing both
 * compare that ToString text, so Id and the flags play no part in them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Extensions;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Models
{
    public class GlobalHotKeysModel
    {
        private const string keyCombinationConnector = "+";
        /// <summary>
        /// Exposed only through NumbersKeysAbbreviation; nothing in this class inserts it into any
        /// output.
        /// </summary>
        private const string numbersKeysAbbreviation = "<Num>";

        public GlobalHotKeysModel(ModifierKeys key1, ModifierKeys key2, Keys key3, bool enabled)
        {
            Key1 = key1;
            Key2 = key2;
            Key3 = key3;
            Enabled = enabled;
        }

        public string NumbersKeysAbbreviation
        {
            get
            {
                return numbersKeysAbbreviation;
            }
        }

        /// <summary>
        /// With ignoreUndefinedKeys, None modifiers are skipped, and Key3 is kept only when it lies
        /// above None and at most Keys.Alt. For example, Key1 set, Key2 None and Key3 a letter
        /// gives two parts with one connector. Without the flag, all three parts are always joined,
        /// even when they are None.
        /// </summary>
        public string GetHotKeysAsString(bool ignoreUndefinedKeys, bool includeWhitespaces = false)
        {
            var toReturn = string.Empty;
            // The spaced form changes only the text: CreateGlobalHotKeysModel trims each part
            // after splitting, so both forms parse back with the default separator.
            var keyCombinationConnectorWithWhiteSpaces = includeWhitespaces ? " + " : keyCombinationConnector;

            if (ignoreUndefinedKeys)
            {
                var toReturnArray = new List<string>();
                
                if (Key1 != ModifierKeys.None)
                {
                    toReturnArray.Add(Key1.GetKeyAbbreviation());
                }
                if (Key2 != ModifierKeys.None)
                {
                    toReturnArray.Add(Key2.GetKeyAbbreviation());
                }
                if (Key3 > Keys.None && Key3 <= Keys.Alt)
                {
                    toReturnArray.Add(Key3.GetKeyAbbreviation());
                }
                
                toReturn = string.Join(keyCombinationConnectorWithWhiteSpaces, toReturnArray.ToArray());
            }
            else
            {
                toReturn = string.Format("{0}{1}{2}{3}{4}", Key1.GetKeyAbbreviation(), keyCombinationConnectorWithWhiteSpaces, Key2.GetKeyAbbreviation(), keyCombinationConnectorWithWhiteSpaces, Key3.GetKeyAbbreviation());
            }

            return toReturn;
        }

        /// <summary>
        /// Skips None keys as above but renders through GetKeyCombination; if all three are None it
        /// returns an empty string. With false it is the plain ToString.
        /// </summary>
        public string ToString(bool ignoreMissingKeys)
        {
            if (ignoreMissingKeys)
            {
                var list = new List<Enum>();

                if (Key1 != ModifierKeys.None)
                {
                    list.Add(Key1);
                }
                if (Key2 != ModifierKeys.None)
                {
                    list.Add(Key2);
                }
                if (Key3 != Keys.None)
                {
                    list.Add(Key3);
                }

                var enums = list.ToArray();

                return enums.Length > 0 ? enums.GetKeyCombination() : string.Empty;
            }

            return ToString();
        }

        /// <summary>
        /// Copies every property, so the copy also equals the source under the ToString-based
        /// Equals.
        /// </summary>
        public GlobalHotKeysModel Copy()
        {
            return new GlobalHotKeysModel(Key1, Key2, Key3, Enabled)
            {
                Id = Id,
                Modified = Modified,
                RegistrationFailed = RegistrationFailed
            };
        }

        /// <summary>
        /// The number of parts decides their meaning: three means modifier, modifier, key; two
        /// means modifier and key, with Key2 left None; one means a key alone. A blank string, any
        /// failed lookup, or any other count returns null. A parsed model is always enabled and has
        /// Id zero.
        /// </summary>
        public static GlobalHotKeysModel CreateGlobalHotKeysModel(string shortcutKeyString, string separator = keyCombinationConnector)
        {
            GlobalHotKeysModel hotKey = null;

            if (!string.IsNullOrWhiteSpace(shortcutKeyString))
            {
                // RemoveEmptyEntries drops empty pieces, so "a++b" yields two parts, which changes
                // the count matched below.
                var keys = shortcutKeyString.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(key => key.Trim()).ToList();

                var key1 = ModifierKeys.None;
                var key2 = ModifierKeys.None;
                var key3 = Keys.None;

                switch (keys.Count)
                {
                    case 3:
                        {
                            if (keys[0].GetModifierKeyByAbbreviation(out key1))
                            {
                                if (keys[1].GetModifierKeyByAbbreviation(out key2))
                                {
                                    if (keys[2].GetKeyByAbbreviation(out key3))
                                    {
                                        hotKey = new GlobalHotKeysModel(key1, key2, key3, true);
                                    }
                                }
                            }
                            break;
                        }
                    case 2:
                        {
                            if (keys[0].GetModifierKeyByAbbreviation(out key1))
                            {
                                if (keys[1].GetKeyByAbbreviation(out key3))
                                {
                                    hotKey = new GlobalHotKeysModel(key1, key2, key3, true);
                                }
                            }
                            break;
                        }
                    case 1:
                        {
                            if (keys[0].GetKeyByAbbreviation(out key3))
                            {
                                hotKey = new GlobalHotKeysModel(key1, key2, key3, true);
                            }
                            break;
                        }
                }
            }

            return hotKey;
        }

        public int Id { get; set; }
        public ModifierKeys Key1 { get; set; }
        public ModifierKeys Key2 { get; set; }
        public Keys Key3 { get; set; }
        public bool Modified { get; set; }
        /// <summary>
        /// True when neither modifier is set, whether or not Key3 is.
        /// </summary>
        public bool UndefinedModifiers { get { return Key1 == ModifierKeys.None && Key2 == ModifierKeys.None; } }
        public bool Enabled { get; set; }
        public bool RegistrationFailed { get; set; }

        public override string ToString()
        {
            return new Enum[] { Key1, Key2, Key3 }.GetKeyCombination();
        }

        /// <summary>
        /// Two models are equal when they have the exact same runtime type and their ToString texts
        /// match.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj == null || GetType() != obj.GetType() ? false : ToString().Equals(obj.ToString());
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
