/*
 * Exposes a raw window handle through IWin32Window, and Handle returns the value passed to the
 * constructor unchanged.
 */
using System;
using System.Windows.Forms;

namespace VelriNia.Manager.Dialogs.DialogHelpers
{
    public class WindowWrapper : IWin32Window
    {
        readonly IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }
}
