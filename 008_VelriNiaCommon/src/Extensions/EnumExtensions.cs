/*
 * Translates keys between the WinForms Keys enum, the ModifierKeys type and short display text
 * such as "Ctrl", "Win", "PrtSc" or "5". It also joins that text with "+" into combinations like
 * "Ctrl+Shift+5". The GetKeyAbbreviation overloads turn a key into text, the ByAbbreviation
 * methods parse text back, and each GetKeyCombination overload calls GetKeyAbbreviation per
 * element. Parsing accepts the short forms and the enum names, ignoring case, and folds left,
 * right and generic variants into one value. A key therefore round-trips to a single value per
 * group, not always to the one it started as.
 */
using VelriNia.Common.Types;
using System;
using System.Windows.Forms;

namespace VelriNia.Common.Extensions
{
    public static class EnumExtensions
    {

        /// <summary>
        /// Every Control variant is shown in this short form, and both parsers accept it, ignoring
        /// case.
        /// </summary>
        private const string ControlKeyAbbreviation = "Ctrl";

        private const string WinKeyAbbreviation = "Win";

        /// <summary>
        /// Label for Keys.Snapshot; the parser accepts both this and "Snapshot".
        /// </summary>
        private const string PrintScreenKeyAbbreviation = "PrtSc";

        /// <summary>
        /// Joins the labels; the Keys[] and ModifierKeys[] overloads can pad it with spaces.
        /// </summary>
        private const string KeyCombinationConnector = "+";

        /// <summary>
        /// Keys.D0 to Keys.D9 print as "D0" to "D9", so these constants map them to the bare digit.
        /// </summary>
        private const string D0KeyAbbreviation = "0";

        private const string D1KeyAbbreviation = "1";

        private const string D2KeyAbbreviation = "2";

        private const string D3KeyAbbreviation = "3";

        private const string D4KeyAbbreviation = "4";

        private const string D5KeyAbbreviation = "5";

        private const string D6KeyAbbreviation = "6";

        private const string D7KeyAbbreviation = "7";

        private const string D8KeyAbbreviation = "8";

        private const string D9KeyAbbreviation = "9";

        /// <summary>
        /// Dispatches on the exact runtime type: Keys and ModifierKeys values are unboxed through
        /// object and sent to their own overloads. Any other enum falls back to its ToString name.
        /// </summary>
        public static string GetKeyAbbreviation(this Enum key)
        {
            if (key.GetType() == typeof(Keys))
            {
                return GetKeyAbbreviation((Keys)(object)key);
            }
            else if (key.GetType() == typeof(ModifierKeys))
            {
                return GetKeyAbbreviation((ModifierKeys)(object)key);
            }
            return key.ToString();
        }

        /// <summary>
        /// Left, right and generic Control and Shift keys each collapse to one label, and both
        /// Windows keys become "Win". Only the listed values match. Keys is a flags enum, so a
        /// combined value such as Keys.Control | Keys.A falls to ToString and prints "A, Control".
        /// Keys.Menu, LMenu and RMenu likewise print their enum names.
        /// </summary>
        public static string GetKeyAbbreviation(this Keys key)
        {
            switch (key)
            {
                case Keys.Alt:
                    return Keys.Alt.ToString();
                case Keys.ControlKey:
                case Keys.LControlKey:
                case Keys.RControlKey:
                case Keys.Control:
                    return ControlKeyAbbreviation;
                case Keys.ShiftKey:
                case Keys.LShiftKey:
                case Keys.RShiftKey:
                case Keys.Shift:
                    return Keys.Shift.ToString();
                case Keys.LWin:
                case Keys.RWin:
                    return WinKeyAbbreviation;
                case Keys.Snapshot:
                    return PrintScreenKeyAbbreviation;
                case Keys.D0:
                    return D0KeyAbbreviation;
                case Keys.D1:
                    return D1KeyAbbreviation;
                case Keys.D2:
                    return D2KeyAbbreviation;
                case Keys.D3:
                    return D3KeyAbbreviation;
                case Keys.D4:
                    return D4KeyAbbreviation;
                case Keys.D5:
                    return D5KeyAbbreviation;
                case Keys.D6:
                    return D6KeyAbbreviation;
                case Keys.D7:
                    return D7KeyAbbreviation;
                case Keys.D8:
                    return D8KeyAbbreviation;
                case Keys.D9:
                    return D9KeyAbbreviation;
                default:
                    return key.ToString();
            }
        }

        /// <summary>
        /// Returns false with Keys.None for null or blank text. Otherwise it trims the text and
        /// tests in order: named aliases, ignoring case, then exact digit strings, then
        /// Enum.TryParse as the fallback. Example: " lcontrolkey " trims, matches the Control group
        /// and gives Keys.Control, while "F5" reaches TryParse and gives Keys.F5.
        /// </summary>
        public static bool GetKeyByAbbreviation(this string keyAbbreviation, out Keys key)
        {
            if (string.IsNullOrWhiteSpace(keyAbbreviation))
            {
                key = Keys.None;
                return false;
            }
            keyAbbreviation = keyAbbreviation.Trim();
            if (keyAbbreviation.Equals(Keys.Alt.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                key = Keys.Alt;
                return true;
            }
            else if (keyAbbreviation.Equals(Keys.Control.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(Keys.ControlKey.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(Keys.LControlKey.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(Keys.RControlKey.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(ControlKeyAbbreviation, StringComparison.OrdinalIgnoreCase))
            {
                key = Keys.Control;
                return true;
            }
            else if (keyAbbreviation.Equals(Keys.Shift.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(Keys.ShiftKey.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(Keys.LShiftKey.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(Keys.RShiftKey.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                key = Keys.Shift;
                return true;
            }
            else if (keyAbbreviation.Equals(Keys.LWin.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(Keys.RWin.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(WinKeyAbbreviation, StringComparison.OrdinalIgnoreCase))
            {
                // Either Windows key parses to LWin, so an RWin value comes back as LWin.
                key = Keys.LWin;
                return true;
            }
            else if (keyAbbreviation.Equals(Keys.Snapshot.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(PrintScreenKeyAbbreviation, StringComparison.OrdinalIgnoreCase))
            {
                key = Keys.Snapshot;
                return true;
            }
            else if (keyAbbreviation.Equals(D0KeyAbbreviation))
            {
                key = Keys.D0;
                return true;
            }
            else if (keyAbbreviation.Equals(D1KeyAbbreviation))
            {
                key = Keys.D1;
                return true;
            }
            else if (keyAbbreviation.Equals(D2KeyAbbreviation))
            {
                key = Keys.D2;
                return true;
            }
            else if (keyAbbreviation.Equals(D3KeyAbbreviation))
            {
                key = Keys.D3;
                return true;
            }
            else if (keyAbbreviation.Equals(D4KeyAbbreviation))
            {
                key = Keys.D4;
                return true;
            }
            else if (keyAbbreviation.Equals(D5KeyAbbreviation))
            {
                key = Keys.D5;
                return true;
            }
            else if (keyAbbreviation.Equals(D6KeyAbbreviation))
            {
                key = Keys.D6;
                return true;
            }
            else if (keyAbbreviation.Equals(D7KeyAbbreviation))
            {
                key = Keys.D7;
                return true;
            }
            else if (keyAbbreviation.Equals(D8KeyAbbreviation))
            {
                key = Keys.D8;
                return true;
            }
            else if (keyAbbreviation.Equals(D9KeyAbbreviation))
            {
                key = Keys.D9;
                return true;
            }
            else if (Enum.TryParse(keyAbbreviation, true, out Keys parsedKey))
            {
                key = parsedKey;
                return true;
            }
            key = Keys.None;
            return false;
        }
        
        /// <summary>
        /// Only Control gets a shortened label; Alt, Shift and Win use their member names, and any
        /// other value falls back to ToString.
        /// </summary>
        public static string GetKeyAbbreviation(this ModifierKeys key)
        {
            switch (key)
            {
                case ModifierKeys.Alt:
                    return ModifierKeys.Alt.ToString();
                case ModifierKeys.Control:
                    return ControlKeyAbbreviation;
                case ModifierKeys.Shift:
                    return ModifierKeys.Shift.ToString();
                case ModifierKeys.Win:
                    return ModifierKeys.Win.ToString();
                default:
                    return key.ToString();
            }
        }

        /// <summary>
        /// Accepts only the four member names plus "Ctrl", ignoring case, with no enum-parse
        /// fallback. So "LControlKey" or "PrtSc" return false with ModifierKeys.None.
        /// </summary>
        public static bool GetModifierKeyByAbbreviation(this string keyAbbreviation, out ModifierKeys modifierKey)
        {
            if (string.IsNullOrWhiteSpace(keyAbbreviation))
            {
                modifierKey = ModifierKeys.None;
                return false;
            }

            keyAbbreviation = keyAbbreviation.Trim();
            if (keyAbbreviation.Equals(ModifierKeys.Alt.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                modifierKey = ModifierKeys.Alt;
                return true;
            }
            else if (keyAbbreviation.Equals(ModifierKeys.Control.ToString(), StringComparison.OrdinalIgnoreCase)
                 || keyAbbreviation.Equals(ControlKeyAbbreviation, StringComparison.OrdinalIgnoreCase))
            {
                modifierKey = ModifierKeys.Control;
                return true;
            }
            else if (keyAbbreviation.Equals(ModifierKeys.Shift.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                modifierKey = ModifierKeys.Shift;
                return true;
            }
            else if (keyAbbreviation.Equals(ModifierKeys.Win.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                modifierKey = ModifierKeys.Win;
                return true;
            }
            modifierKey = ModifierKeys.None;
            return false;
        }

        /// <summary>
        /// Appends each label, followed by the connector for every element but the last. Null or
        /// empty input returns null, not an empty string. Example: {ControlKey, ShiftKey, D5} with
        /// includeWhitespaces gives "Ctrl + Shift + 5".
        /// </summary>
        public static string GetKeyCombination(this Keys[] keys, bool includeWhitespaces = false)
        {
            string keyCombination = null;
            if (keys != null && keys.Length > 0)
            {
                var connector = (includeWhitespaces ? " " + KeyCombinationConnector + " " : KeyCombinationConnector);
                for (var index = 0; index < keys.Length; index++)
                {
                    keyCombination += (index + 1 < keys.Length ? GetKeyAbbreviation(keys[index]) + connector :
                                                                   GetKeyAbbreviation(keys[index]));
                }
            }
            return keyCombination;
        }

        /// <summary>
        /// Joins the same way as the Keys[] overload: {Control, Alt} gives "Ctrl+Alt".
        /// </summary>
        public static string GetKeyCombination(this ModifierKeys[] keys, bool includeWhitespaces = false)
        {
            string keyCombination = null;
            if (keys != null && keys.Length > 0)
            {
                var connector = (includeWhitespaces ? " " + KeyCombinationConnector + " " : KeyCombinationConnector);
                for (var index = 0; index < keys.Length; index++)
                {
                    keyCombination += (index + 1 < keys.Length ? GetKeyAbbreviation(keys[index]) + connector :
                                                                   GetKeyAbbreviation(keys[index]));
                }
            }
            return keyCombination;
        }

        /// <summary>
        /// Always joins with a bare "+" and returns null for null or empty input. Each element goes
        /// through the runtime-type dispatch, so Keys and ModifierKeys values can be mixed in one
        /// array.
        /// </summary>
        public static string GetKeyCombination(this Enum[] keys)
        {
            string keyCombination = null;
            if (keys != null)
            {
                for (var index = 0; index < keys.Length; index++)
                {
                    keyCombination += (index + 1 < keys.Length ? GetKeyAbbreviation(keys[index]) + KeyCombinationConnector :
                                                                   GetKeyAbbreviation(keys[index]));
                }
            }
            return keyCombination;
        }

        /// <summary>
        /// Entries are used as given, without trimming or abbreviation. Null or blank entries are
        /// skipped, and an array with no usable entry yields null.
        /// </summary>
        public static string GetKeyCombination(this string[] keys)
        {
            string keyCombination = null;
            if (keys != null)
            {
                for (var index = 0; index < keys.Length; index++)
                {
                    if (!string.IsNullOrWhiteSpace(keys[index]))
                    {
                        keyCombination += (index + 1 < keys.Length ? keys[index] + KeyCombinationConnector :
                                                                       keys[index]);
                    }
                }
            }
            return keyCombination;
        }

        /// <summary>
        /// Control and Shift map to the key codes ControlKey and ShiftKey, but Alt maps to the
        /// modifier flag Keys.Alt. Win maps to LWin, and any other value gives Keys.None.
        /// </summary>
        public static Keys GetWinFormsKey(this ModifierKeys key)
        {
            switch (key)
            {
                case ModifierKeys.Alt:
                    return Keys.Alt;
                case ModifierKeys.Control:
                    return Keys.ControlKey;
                case ModifierKeys.Shift:
                    return Keys.ShiftKey;
                case ModifierKeys.Win:
                    return Keys.LWin;
                default:
                    return Keys.None;
            }
        }

        /// <summary>
        /// Every Control, Shift and Windows variant, plus Keys.Alt, maps to its ModifierKeys value,
        /// so each GetWinFormsKey result maps back. Anything else, including Keys.Menu and keys
        /// combined with modifier flags, gives ModifierKeys.None.
        /// </summary>
        public static ModifierKeys GetModifierKey(this Keys key)
        {
            switch (key)
            {
                case Keys.Alt:
                    return ModifierKeys.Alt;
                case Keys.ControlKey:
                case Keys.LControlKey:
                case Keys.RControlKey:
                case Keys.Control:
                    return ModifierKeys.Control;
                case Keys.ShiftKey:
                case Keys.LShiftKey:
                case Keys.RShiftKey:
                case Keys.Shift:
                    return ModifierKeys.Shift;
                case Keys.LWin:
                case Keys.RWin:
                    return ModifierKeys.Win;
                default:
                    return ModifierKeys.None;
            }
        }

    }
}
