// Stand-in for the Windows host: the X11 calls (libX11, libXtst, libXfixes) through which the
// stand-in does on Linux what user32 and ole32 do on Windows.
using System;
using System.Runtime.InteropServices;

namespace VelriNia.WindowsHost
{
    internal static class X11
    {
        private const string LibX11 = "libX11.so.6";
        private const string LibXtst = "libXtst.so.6";
        private const string LibXfixes = "libXfixes.so.3";

        public const int KeyPress = 2;
        public const int PropertyNotify = 28;
        public const int SelectionClear = 29;
        public const int SelectionRequest = 30;
        public const int SelectionNotify = 31;

        public const long PropertyChangeMask = 1L << 22;
        public const int PropModeReplace = 0;
        public const int PropertyNewValue = 0;
        public const int GrabModeAsync = 1;
        public const int RevertToParent = 2;
        public const int Success = 0;

        public const uint ShiftMask = 1;
        public const uint LockMask = 2;
        public const uint ControlMask = 4;
        public const uint Mod1Mask = 8;   // Alt
        public const uint Mod2Mask = 16;  // Num Lock
        public const uint Mod4Mask = 64;  // Super (Windows key)

        public const ulong XFixesSetSelectionOwnerNotifyMask = 1;

        /// <summary>XEvent is a union of 24 longs.</summary>
        public static readonly int XEventSize = 24 * IntPtr.Size;

        /// <summary>Byte offset of the n-th long-sized field of an event (type, serial, send_event,
        /// display, then the event's own fields).</summary>
        public static int Field(int n) => n * IntPtr.Size;

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int XErrorHandler(IntPtr display, IntPtr errorEvent);

        [DllImport(LibX11)] public static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(LibX11)] public static extern int XCloseDisplay(IntPtr display);
        [DllImport(LibX11)] public static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(LibX11)] public static extern IntPtr XCreateSimpleWindow(IntPtr display, IntPtr parent, int x, int y, uint width, uint height, uint borderWidth, UIntPtr border, UIntPtr background);
        [DllImport(LibX11)] public static extern int XSelectInput(IntPtr display, IntPtr window, IntPtr eventMask);
        [DllImport(LibX11)] public static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(LibX11)] public static extern IntPtr XGetAtomName(IntPtr display, IntPtr atom);
        [DllImport(LibX11)] public static extern int XFree(IntPtr data);
        [DllImport(LibX11)] public static extern int XPending(IntPtr display);
        [DllImport(LibX11)] public static extern int XNextEvent(IntPtr display, IntPtr eventReturn);
        [DllImport(LibX11)] public static extern int XFlush(IntPtr display);
        [DllImport(LibX11)] public static extern int XSync(IntPtr display, bool discard);
        [DllImport(LibX11)] public static extern int XGrabKey(IntPtr display, int keycode, uint modifiers, IntPtr grabWindow, bool ownerEvents, int pointerMode, int keyboardMode);
        [DllImport(LibX11)] public static extern int XUngrabKey(IntPtr display, int keycode, uint modifiers, IntPtr grabWindow);
        [DllImport(LibX11)] public static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport(LibX11)] public static extern IntPtr XSetErrorHandler(XErrorHandler handler);
        [DllImport(LibX11, EntryPoint = "XSetErrorHandler")] public static extern IntPtr XSetErrorHandlerPointer(IntPtr handler);
        [DllImport(LibX11)] public static extern IntPtr XGetSelectionOwner(IntPtr display, IntPtr selection);
        [DllImport(LibX11)] public static extern int XSetSelectionOwner(IntPtr display, IntPtr selection, IntPtr owner, IntPtr time);
        [DllImport(LibX11)] public static extern int XConvertSelection(IntPtr display, IntPtr selection, IntPtr target, IntPtr property, IntPtr requestor, IntPtr time);
        [DllImport(LibX11)] public static extern int XGetWindowProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr longOffset, IntPtr longLength, bool delete, IntPtr reqType, out IntPtr actualType, out int actualFormat, out IntPtr nitems, out IntPtr bytesAfter, out IntPtr prop);
        [DllImport(LibX11)] public static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, byte[] data, int nelements);
        [DllImport(LibX11)] public static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, IntPtr[] data, int nelements);
        [DllImport(LibX11)] public static extern int XDeleteProperty(IntPtr display, IntPtr window, IntPtr property);
        [DllImport(LibX11)] public static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr eventMask, IntPtr eventSend);
        [DllImport(LibX11)] public static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint nchildren);
        [DllImport(LibX11)] public static extern int XGetInputFocus(IntPtr display, out IntPtr focus, out int revertTo);
        [DllImport(LibX11)] public static extern int XSetInputFocus(IntPtr display, IntPtr focus, int revertTo, IntPtr time);
        [DllImport(LibX11)] public static extern int XRaiseWindow(IntPtr display, IntPtr window);
        [DllImport(LibX11)] public static extern IntPtr XMaxRequestSize(IntPtr display);
        [DllImport(LibX11)] public static extern IntPtr XExtendedMaxRequestSize(IntPtr display);

        [DllImport(LibXtst)] public static extern bool XTestQueryExtension(IntPtr display, out int eventBase, out int errorBase, out int majorVersion, out int minorVersion);
        [DllImport(LibXtst)] public static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool isPress, UIntPtr delay);
        [DllImport(LibXtst)] public static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool isPress, UIntPtr delay);

        [DllImport(LibXfixes)] public static extern bool XFixesQueryExtension(IntPtr display, out int eventBase, out int errorBase);
        [DllImport(LibXfixes)] public static extern void XFixesSelectSelectionInput(IntPtr display, IntPtr window, IntPtr selection, UIntPtr eventMask);

        public static int ReadInt(IntPtr ev, int offset) => Marshal.ReadInt32(ev, offset);
        public static IntPtr ReadLong(IntPtr ev, int offset) => Marshal.ReadIntPtr(ev, offset);
    }
}
