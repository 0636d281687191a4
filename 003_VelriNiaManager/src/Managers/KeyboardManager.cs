using System.Linq;
using System.Windows.Forms;
using VelriNia.Common.Types;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// Keys the program's hotkeys use: the number keys of the pinned-clip hotkeys, and the key
    /// combinations that Windows itself keeps for its own shortcuts.
    /// </summary>
    public static class KeyboardManager
    {
        /// <summary>The number keys 0 to 9; a pinned clip's key is its index here.</summary>
        public static readonly Keys[] NumericKeys =
        {
            Keys.D0, Keys.D1, Keys.D2, Keys.D3, Keys.D4, Keys.D5, Keys.D6, Keys.D7, Keys.D8, Keys.D9
        };

        /// <summary>Shortcuts of Windows itself, which a global hotkey cannot take over.</summary>
        private static readonly GlobalHotKeysModel[] WindowsGlobalHotKeys =
        {
            new GlobalHotKeysModel(ModifierKeys.Alt, ModifierKeys.None, Keys.Tab, true),
            new GlobalHotKeysModel(ModifierKeys.Alt, ModifierKeys.Shift, Keys.Tab, true),
            new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.Tab, true),
            new GlobalHotKeysModel(ModifierKeys.Alt, ModifierKeys.None, Keys.F4, true),
            new GlobalHotKeysModel(ModifierKeys.Alt, ModifierKeys.None, Keys.Escape, true),
            new GlobalHotKeysModel(ModifierKeys.Alt, ModifierKeys.None, Keys.Space, true),
            new GlobalHotKeysModel(ModifierKeys.Alt, ModifierKeys.None, Keys.PrintScreen, true),
            new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.None, Keys.Escape, true),
            new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Shift, Keys.Escape, true),
            new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.Delete, true),
            new GlobalHotKeysModel(ModifierKeys.Control, ModifierKeys.Alt, Keys.Escape, true)
        };

        /// <summary>
        /// The Windows shortcut that the key with its modifiers (Shift, Control, Alt as in
        /// KeyEventArgs) would be, or null when it is none.
        /// </summary>
        public static GlobalHotKeysModel GetWindowsGlobalHotKeys(Keys keyCode, Keys modifiers)
        {
            var modifierKeys = ModifierKeys.None;
            if ((modifiers & Keys.Alt) == Keys.Alt) modifierKeys |= ModifierKeys.Alt;
            if ((modifiers & Keys.Control) == Keys.Control) modifierKeys |= ModifierKeys.Control;
            if ((modifiers & Keys.Shift) == Keys.Shift) modifierKeys |= ModifierKeys.Shift;

            var hotKeys = WindowsGlobalHotKeys.FirstOrDefault(h => (h.Key1 | h.Key2) == modifierKeys && h.Key3 == keyCode);
            return hotKeys?.Copy();
        }
    }
}
