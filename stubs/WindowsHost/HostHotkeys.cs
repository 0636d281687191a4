// Stand-in for the Windows host: user32's global hotkeys (RegisterHotKey/UnregisterHotKey and the
// WM_HOTKEY message) and simulated key presses (keybd_event/mouse_event). A hotkey is a passive
// grab (XGrabKey) on the root window through the stand-in's own X connection; each press is
// delivered to the registered window as the WM_HOTKEY message Windows would send. Key presses go
// to the focused window through XTest.
using System;
using System.Collections.Generic;

namespace VelriNia.WindowsHost
{
    internal static class HostHotkeys
    {
        private const int WM_HOTKEY = 0x0312;

        private const uint MOD_ALT = 0x1;
        private const uint MOD_CONTROL = 0x2;
        private const uint MOD_SHIFT = 0x4;
        private const uint MOD_WIN = 0x8;
        private const uint MOD_NOREPEAT = 0x4000;

        private const int X11BadAccess = 10;

        private sealed class Registration
        {
            public IntPtr Window;
            public int Id;
            public uint Modifiers;
            public uint VirtualKey;
            public int Keycode;
            public uint XModifiers;
        }

        private static readonly List<Registration> _registrations = new List<Registration>();

        // Num Lock and Caps Lock change the modifier state of a press, so each hotkey is grabbed
        // with every combination of them.
        private static readonly uint[] _lockVariants = { 0, X11.LockMask, X11.Mod2Mask, X11.LockMask | X11.Mod2Mask };

        public static bool Register(IntPtr window, int id, uint modifiers, uint virtualKey)
        {
            var host = XHost.Instance;
            if (host == null)
            {
                Platform.LastError = Platform.ERROR_NOT_SUPPORTED;
                return false;
            }

            var error = host.Invoke(() =>
            {
                modifiers &= ~MOD_NOREPEAT;
                var keycode = Keycode(host, virtualKey);
                if (keycode == 0) return Platform.ERROR_INVALID_PARAMETER;

                var xModifiers = XModifiers(modifiers);
                lock (_registrations)
                {
                    // Windows refuses a combination that is already registered, by anyone.
                    if (_registrations.Exists(r => r.Keycode == keycode && r.XModifiers == xModifiers))
                        return Platform.ERROR_HOTKEY_ALREADY_REGISTERED;
                }

                var xError = host.Checked(() =>
                {
                    foreach (var variant in _lockVariants)
                        X11.XGrabKey(host.Display, keycode, xModifiers | variant, host.Root, false, X11.GrabModeAsync, X11.GrabModeAsync);
                });
                if (xError != 0)
                {
                    // Another client holds this combination (BadAccess).
                    Ungrab(host, keycode, xModifiers);
                    return xError == X11BadAccess ? Platform.ERROR_HOTKEY_ALREADY_REGISTERED : Platform.ERROR_INVALID_PARAMETER;
                }

                lock (_registrations)
                {
                    _registrations.Add(new Registration { Window = window, Id = id, Modifiers = modifiers, VirtualKey = virtualKey, Keycode = keycode, XModifiers = xModifiers });
                }
                return Platform.ERROR_SUCCESS;
            });

            Platform.LastError = error;
            return error == Platform.ERROR_SUCCESS;
        }

        /// <summary>Removes one hotkey registered for the window under the id (Windows keeps every
        /// hotkey registered under the same window and id until each is unregistered).</summary>
        public static bool Unregister(IntPtr window, int id)
        {
            Registration registration;
            lock (_registrations)
            {
                registration = _registrations.Find(r => r.Window == window && r.Id == id);
                if (registration != null) _registrations.Remove(registration);
            }

            if (registration == null)
            {
                Platform.LastError = Platform.ERROR_HOTKEY_NOT_REGISTERED;
                return false;
            }

            var host = XHost.Instance;
            host?.Invoke(() => Ungrab(host, registration.Keycode, registration.XModifiers));
            Platform.LastError = Platform.ERROR_SUCCESS;
            return true;
        }

        private static void Ungrab(XHost host, int keycode, uint xModifiers)
        {
            host.Checked(() =>
            {
                foreach (var variant in _lockVariants)
                    X11.XUngrabKey(host.Display, keycode, xModifiers | variant, host.Root);
            });
        }

        /// <summary>A grabbed key was pressed: the WM_HOTKEY message goes to the registered window,
        /// with the id in wParam and the modifiers (low word) and virtual key (high word) in
        /// lParam.</summary>
        public static void OnKeyPress(XHost host, int keycode, uint state)
        {
            var xModifiers = state & (X11.ShiftMask | X11.ControlMask | X11.Mod1Mask | X11.Mod4Mask);
            Registration registration;
            lock (_registrations)
            {
                registration = _registrations.Find(r => r.Keycode == keycode && r.XModifiers == xModifiers);
            }
            if (registration == null) return;

            var lParam = new IntPtr((int)((registration.VirtualKey << 16) | (registration.Modifiers & 0xFFFF)));
            HostWindows.PostMessage(registration.Window, WM_HOTKEY, new IntPtr(registration.Id), lParam);
        }

        /// <summary>Presses or releases a key, for keybd_event.</summary>
        public static void SendKey(uint virtualKey, bool press)
        {
            var host = XHost.Instance;
            if (host == null || !host.HasXTest) return;
            host.Invoke(() =>
            {
                var keycode = Keycode(host, virtualKey);
                if (keycode == 0) return;
                X11.XTestFakeKeyEvent(host.Display, (uint)keycode, press, UIntPtr.Zero);
                X11.XFlush(host.Display);
            });
        }

        /// <summary>Presses or releases a mouse button (1 left, 2 middle, 3 right), for mouse_event.</summary>
        public static void SendButton(uint button, bool press)
        {
            var host = XHost.Instance;
            if (host == null || !host.HasXTest) return;
            host.Invoke(() =>
            {
                X11.XTestFakeButtonEvent(host.Display, button, press, UIntPtr.Zero);
                X11.XFlush(host.Display);
            });
        }

        private static uint XModifiers(uint modifiers)
        {
            uint result = 0;
            if ((modifiers & MOD_ALT) != 0) result |= X11.Mod1Mask;
            if ((modifiers & MOD_CONTROL) != 0) result |= X11.ControlMask;
            if ((modifiers & MOD_SHIFT) != 0) result |= X11.ShiftMask;
            if ((modifiers & MOD_WIN) != 0) result |= X11.Mod4Mask;
            return result;
        }

        private static int Keycode(XHost host, uint virtualKey)
        {
            var keysym = Keysym(virtualKey);
            return keysym == 0 ? 0 : X11.XKeysymToKeycode(host.Display, new IntPtr(keysym));
        }

        /// <summary>The X keysym of a Windows virtual-key code.</summary>
        private static long Keysym(uint vk)
        {
            if (vk >= 0x41 && vk <= 0x5A) return 0x61 + (vk - 0x41);          // A..Z -> a..z
            if (vk >= 0x30 && vk <= 0x39) return vk;                          // 0..9
            if (vk >= 0x60 && vk <= 0x69) return 0xFFB0 + (vk - 0x60);        // NumPad0..9
            if (vk >= 0x70 && vk <= 0x87) return 0xFFBE + (vk - 0x70);        // F1..F24
            switch (vk)
            {
                case 0x08: return 0xFF08; // Back
                case 0x09: return 0xFF09; // Tab
                case 0x0D: return 0xFF0D; // Return
                case 0x10: return 0xFFE1; // ShiftKey
                case 0x11: return 0xFFE3; // ControlKey
                case 0x12: return 0xFFE9; // Menu (Alt)
                case 0x13: return 0xFF13; // Pause
                case 0x14: return 0xFFE5; // Caps Lock
                case 0x1B: return 0xFF1B; // Escape
                case 0x20: return 0x0020; // Space
                case 0x21: return 0xFF55; // PageUp
                case 0x22: return 0xFF56; // PageDown
                case 0x23: return 0xFF57; // End
                case 0x24: return 0xFF50; // Home
                case 0x25: return 0xFF51; // Left
                case 0x26: return 0xFF52; // Up
                case 0x27: return 0xFF53; // Right
                case 0x28: return 0xFF54; // Down
                case 0x2C: return 0xFF61; // PrintScreen
                case 0x2D: return 0xFF63; // Insert
                case 0x2E: return 0xFFFF; // Delete
                case 0x5B: return 0xFFEB; // LWin
                case 0x5C: return 0xFFEC; // RWin
                case 0x5D: return 0xFF67; // Apps (Menu)
                case 0x6A: return 0xFFAA; // Multiply
                case 0x6B: return 0xFFAB; // Add
                case 0x6D: return 0xFFAD; // Subtract
                case 0x6E: return 0xFFAE; // Decimal
                case 0x6F: return 0xFFAF; // Divide
                case 0x90: return 0xFF7F; // NumLock
                case 0x91: return 0xFF14; // Scroll
                case 0xA0: return 0xFFE1; // LShiftKey
                case 0xA1: return 0xFFE2; // RShiftKey
                case 0xA2: return 0xFFE3; // LControlKey
                case 0xA3: return 0xFFE4; // RControlKey
                case 0xA4: return 0xFFE9; // LMenu
                case 0xA5: return 0xFFEA; // RMenu
                case 0xBA: return 0x003B; // Oem1 ;
                case 0xBB: return 0x003D; // Oemplus =
                case 0xBC: return 0x002C; // Oemcomma ,
                case 0xBD: return 0x002D; // OemMinus -
                case 0xBE: return 0x002E; // OemPeriod .
                case 0xBF: return 0x002F; // OemQuestion /
                case 0xC0: return 0x0060; // Oemtilde `
                case 0xDB: return 0x005B; // OemOpenBrackets [
                case 0xDC: return 0x005C; // Oem5 \
                case 0xDD: return 0x005D; // Oem6 ]
                case 0xDE: return 0x0027; // Oem7 '
                default: return 0;
            }
        }
    }
}
