// Replacement for the Windows API Code Pack's taskbar (Microsoft.WindowsAPICodePack.Taskbar):
// the members the program calls, the overlay icon and the thumbnail toolbar buttons of its taskbar
// button. Under Windows they go to the shell's ITaskbarList3; elsewhere to the Windows host
// stand-in, which has no taskbar and refuses them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VelriNia.WindowsHost;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static TaskbarManager _instance;

        private TaskbarManager()
        {
        }

        /// <summary>The taskbar features exist from Windows 7 on.</summary>
        public static bool IsPlatformSupported => Platform.IsWindows && Environment.OSVersion.Version >= new Version(6, 1);

        public static TaskbarManager Instance => _instance ?? (_instance = new TaskbarManager());

        public ThumbnailToolbarManager ThumbnailToolbars { get; } = new ThumbnailToolbarManager();

        /// <summary>The icon drawn over the program's taskbar button (null removes it).</summary>
        public void SetOverlayIcon(Icon icon, string accessibilityText)
        {
            var window = Process.GetCurrentProcess().MainWindowHandle;
            var iconHandle = icon?.Handle ?? IntPtr.Zero;

            if (Platform.IsWindows) TaskbarList3.Instance?.SetOverlayIcon(window, iconHandle, accessibilityText);
            else TaskbarList.SetOverlayIcon(window, iconHandle, accessibilityText);
        }
    }

    public class ThumbnailToolbarManager
    {
        internal ThumbnailToolbarManager()
        {
        }

        /// <summary>Adds the buttons to the toolbar of the window's taskbar thumbnail.</summary>
        public void AddButtons(IntPtr windowHandle, params ThumbnailToolbarButton[] buttons)
        {
            // Unlike the Code Pack, which throws ArgumentException for a zero window handle, an
            // empty button list or more than seven buttons, nothing is checked here before the
            // buttons are passed on; a null array fails with NullReferenceException instead.
            if (!Platform.IsWindows)
            {
                TaskbarList.ThumbBarAddButtons(windowHandle, buttons.Length);
                return;
            }

            var taskbar = TaskbarList3.Instance;
            if (taskbar == null) return;

            var window = ThumbnailButtonWindow.For(windowHandle);
            foreach (var button in buttons) window.Add(button);

            var native = Array.ConvertAll(buttons, b => b.ToNative());
            taskbar.ThumbBarAddButtons(windowHandle, (uint)native.Length, native);
        }
    }

    public class ThumbnailButtonClickedEventArgs : EventArgs
    {
        public ThumbnailButtonClickedEventArgs(IntPtr windowHandle, ThumbnailToolbarButton button)
        {
            WindowHandle = windowHandle;
            ThumbnailButton = button;
        }

        public IntPtr WindowHandle { get; }

        public ThumbnailToolbarButton ThumbnailButton { get; }
    }

    public class ThumbnailToolbarButton
    {
        private static uint _nextId = 101;
        private bool _enabled = true;

        public ThumbnailToolbarButton(Icon icon, string tooltip)
        {
            Id = _nextId++;
            Icon = icon;
            Tooltip = tooltip;
        }

        public event EventHandler<ThumbnailButtonClickedEventArgs> Click;

        /// <summary>
        /// Icon and Tooltip are fixed by the constructor here, while in the Code Pack both can be
        /// set later and the shown button is then updated. Of the Code Pack button's state, only
        /// Enabled can change here.
        /// </summary>
        public Icon Icon { get; }

        public string Tooltip { get; }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                if (WindowHandle == IntPtr.Zero) return;

                if (Platform.IsWindows) TaskbarList3.Instance?.ThumbBarUpdateButtons(WindowHandle, 1, new[] { ToNative() });
                else TaskbarList.ThumbBarUpdateButtons(WindowHandle, 1);
            }
        }

        internal uint Id { get; }

        internal IntPtr WindowHandle { get; set; }

        internal void OnClick() => Click?.Invoke(this, new ThumbnailButtonClickedEventArgs(WindowHandle, this));

        internal TaskbarList3.THUMBBUTTON ToNative() => new TaskbarList3.THUMBBUTTON
        {
            dwMask = TaskbarList3.THB_ICON | TaskbarList3.THB_TOOLTIP | TaskbarList3.THB_FLAGS,
            iId = Id,
            hIcon = Icon?.Handle ?? IntPtr.Zero,
            szTip = Tooltip ?? string.Empty,
            dwFlags = _enabled ? TaskbarList3.THBF_ENABLED : TaskbarList3.THBF_DISABLED
        };
    }

    /// <summary>Listens to the window's messages for the clicks of its thumbnail buttons.</summary>
    internal sealed class ThumbnailButtonWindow : NativeWindow
    {
        private const int WM_COMMAND = 0x0111;
        private const int THBN_CLICKED = 0x1800;

        private static readonly Dictionary<IntPtr, ThumbnailButtonWindow> _windows = new Dictionary<IntPtr, ThumbnailButtonWindow>();
        private readonly Dictionary<uint, ThumbnailToolbarButton> _buttons = new Dictionary<uint, ThumbnailToolbarButton>();

        public static ThumbnailButtonWindow For(IntPtr windowHandle)
        {
            if (!_windows.TryGetValue(windowHandle, out var window))
            {
                window = new ThumbnailButtonWindow();
                window.AssignHandle(windowHandle);
                _windows[windowHandle] = window;
            }
            return window;
        }

        public void Add(ThumbnailToolbarButton button)
        {
            button.WindowHandle = Handle;
            _buttons[button.Id] = button;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COMMAND && ((m.WParam.ToInt64() >> 16) & 0xFFFF) == THBN_CLICKED
                && _buttons.TryGetValue((uint)(m.WParam.ToInt64() & 0xFFFF), out var button))
            {
                button.OnClick();
            }
            base.WndProc(ref m);
        }
    }

    /// <summary>The shell's ITaskbarList3 (Windows 7 and later).</summary>
    internal static class TaskbarList3
    {
        public const uint THB_ICON = 0x2;
        public const uint THB_TOOLTIP = 0x4;
        public const uint THB_FLAGS = 0x8;
        public const uint THBF_ENABLED = 0x0;
        public const uint THBF_DISABLED = 0x1;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct THUMBBUTTON
        {
            public uint dwMask;
            public uint iId;
            public uint iBitmap;
            public IntPtr hIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szTip;
            public uint dwFlags;
        }

        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface ITaskbarList3
        {
            [PreserveSig] int HrInit();
            [PreserveSig] int AddTab(IntPtr hwnd);
            [PreserveSig] int DeleteTab(IntPtr hwnd);
            [PreserveSig] int ActivateTab(IntPtr hwnd);
            [PreserveSig] int SetActiveAlt(IntPtr hwnd);
            [PreserveSig] int MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fullscreen);
            [PreserveSig] int SetProgressValue(IntPtr hwnd, ulong completed, ulong total);
            [PreserveSig] int SetProgressState(IntPtr hwnd, int flags);
            [PreserveSig] int RegisterTab(IntPtr hwndTab, IntPtr hwndMdi);
            [PreserveSig] int UnregisterTab(IntPtr hwndTab);
            [PreserveSig] int SetTabOrder(IntPtr hwndTab, IntPtr hwndInsertBefore);
            [PreserveSig] int SetTabActive(IntPtr hwndTab, IntPtr hwndMdi, uint reserved);
            [PreserveSig] int ThumbBarAddButtons(IntPtr hwnd, uint count, [MarshalAs(UnmanagedType.LPArray)] THUMBBUTTON[] buttons);
            [PreserveSig] int ThumbBarUpdateButtons(IntPtr hwnd, uint count, [MarshalAs(UnmanagedType.LPArray)] THUMBBUTTON[] buttons);
            [PreserveSig] int ThumbBarSetImageList(IntPtr hwnd, IntPtr imageList);
            [PreserveSig] int SetOverlayIcon(IntPtr hwnd, IntPtr icon, [MarshalAs(UnmanagedType.LPWStr)] string description);
            [PreserveSig] int SetThumbnailTooltip(IntPtr hwnd, [MarshalAs(UnmanagedType.LPWStr)] string tip);
            [PreserveSig] int SetThumbnailClip(IntPtr hwnd, IntPtr clip);
        }

        [ComImport]
        [Guid("56fdf344-fd6d-11d0-958a-006097c9a090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class CTaskbarList
        {
        }

        private static ITaskbarList3 _instance;

        /// <summary>The taskbar object, or null when the shell has none.</summary>
        public static ITaskbarList3 Instance
        {
            get
            {
                if (_instance != null) return _instance;
                try
                {
                    var taskbar = (ITaskbarList3)new CTaskbarList();
                    taskbar.HrInit();
                    _instance = taskbar;
                }
                catch (COMException)
                {
                }
                return _instance;
            }
        }
    }
}
