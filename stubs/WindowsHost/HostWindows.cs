// Stand-in for the Windows host: user32's messages to the program's own windows (PostMessage,
// SendMessage, RegisterWindowMessage, HWND_BROADCAST) and what X11 tells about other windows (the
// foreground window, its title and process).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace VelriNia.WindowsHost
{
    internal static class HostWindows
    {
        public static readonly IntPtr HWND_BROADCAST = new IntPtr(0xFFFF);

        private static readonly MethodInfo _wndProc = typeof(Control).GetMethod("WndProc",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Message).MakeByRefType() }, null);

        private static readonly Dictionary<string, int> _registeredMessages = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Registered window messages are numbered from 0xC000 as Windows numbers them.</summary>
        public static int RegisterWindowMessage(string name)
        {
            lock (_registeredMessages)
            {
                if (!_registeredMessages.TryGetValue(name, out var message))
                {
                    message = 0xC000 + _registeredMessages.Count;
                    _registeredMessages[name] = message;
                }
                return message;
            }
        }

        /// <summary>Puts the message in the window's queue: it reaches the window's WndProc on the
        /// window's own thread. HWND_BROADCAST reaches every open window of the program.</summary>
        public static bool PostMessage(IntPtr window, int message, IntPtr wParam, IntPtr lParam)
        {
            if (window == HWND_BROADCAST)
            {
                foreach (var form in OpenForms())
                    Post(form, message, wParam, lParam);
                Platform.LastError = Platform.ERROR_SUCCESS;
                return true;
            }

            var control = Control.FromHandle(window);
            if (control == null || control.IsDisposed || !control.IsHandleCreated)
            {
                Platform.LastError = Platform.ERROR_INVALID_WINDOW_HANDLE;
                return false;
            }

            Post(control, message, wParam, lParam);
            Platform.LastError = Platform.ERROR_SUCCESS;
            return true;
        }

        /// <summary>Delivers the message to the window's WndProc and waits for its result.</summary>
        public static IntPtr SendMessage(IntPtr window, int message, IntPtr wParam, IntPtr lParam)
        {
            var control = Control.FromHandle(window);
            if (control == null || control.IsDisposed || !control.IsHandleCreated)
            {
                Platform.LastError = Platform.ERROR_INVALID_WINDOW_HANDLE;
                return IntPtr.Zero;
            }

            var result = control.InvokeRequired
                ? (IntPtr)control.Invoke(new Func<IntPtr>(() => Deliver(control, message, wParam, lParam)))
                : Deliver(control, message, wParam, lParam);
            Platform.LastError = Platform.ERROR_SUCCESS;
            return result;
        }

        private static void Post(Control control, int message, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                control.BeginInvoke(new Action(() => Deliver(control, message, wParam, lParam)));
            }
            catch (InvalidOperationException)
            {
                // The window was destroyed meanwhile; a message to a gone window is dropped.
            }
        }

        private static IntPtr Deliver(Control control, int message, IntPtr wParam, IntPtr lParam)
        {
            if (control.IsDisposed) return IntPtr.Zero;
            var args = new object[] { Message.Create(control.Handle, message, wParam, lParam) };
            _wndProc.Invoke(control, args);
            return ((Message)args[0]).Result;
        }

        private static List<Form> OpenForms()
        {
            var forms = new List<Form>();
            try
            {
                foreach (Form form in Application.OpenForms)
                    if (form.IsHandleCreated && !form.IsDisposed) forms.Add(form);
            }
            catch (InvalidOperationException)
            {
                // The collection changed while it was read.
            }
            return forms;
        }

        // --- Other windows, as X11 tells about them ---

        /// <summary>The active window as the window manager reports it (_NET_ACTIVE_WINDOW), else
        /// the window with the input focus; zero when neither is known.</summary>
        public static IntPtr GetForegroundWindow()
        {
            var host = XHost.Instance;
            if (host == null) return IntPtr.Zero;

            return host.Invoke(() =>
            {
                var active = ReadWindowProperty(host, host.Root, "_NET_ACTIVE_WINDOW");
                if (active != IntPtr.Zero) return active;

                X11.XGetInputFocus(host.Display, out var focus, out _);
                // None (0) and PointerRoot (1) name no window.
                return focus.ToInt64() > 1 ? focus : IntPtr.Zero;
            });
        }

        public static bool SetForegroundWindow(IntPtr window)
        {
            var host = XHost.Instance;
            if (host == null || window == IntPtr.Zero) return false;

            var control = Control.FromHandle(window);
            if (control != null)
            {
                control.BeginInvoke(new Action(() => { control.FindForm()?.Activate(); }));
                return true;
            }

            return host.Invoke(() =>
            {
                var error = host.Checked(() =>
                {
                    X11.XRaiseWindow(host.Display, window);
                    X11.XSetInputFocus(host.Display, window, X11.RevertToParent, IntPtr.Zero);
                });
                return error == 0;
            });
        }

        /// <summary>The title of the window or of the nearest ancestor that has one.</summary>
        public static string GetWindowText(IntPtr window)
        {
            if (window == IntPtr.Zero) return string.Empty;

            var control = Control.FromHandle(window);
            if (control != null) return control.FindForm()?.Text ?? control.Text ?? string.Empty;

            var host = XHost.Instance;
            if (host == null) return string.Empty;

            return host.Invoke(() =>
            {
                foreach (var w in WindowAndAncestors(host, window))
                {
                    var title = ReadStringProperty(host, w, "_NET_WM_NAME") ?? ReadStringProperty(host, w, "WM_NAME");
                    if (!string.IsNullOrEmpty(title)) return title;
                }
                return string.Empty;
            });
        }

        /// <summary>The process of the window: the program's own windows are known to it, other
        /// windows tell theirs in _NET_WM_PID. Returns 0 when it is not known.</summary>
        public static uint GetWindowThreadProcessId(IntPtr window, out uint processId)
        {
            processId = 0;
            if (window == IntPtr.Zero)
            {
                Platform.LastError = Platform.ERROR_INVALID_WINDOW_HANDLE;
                return 0;
            }

            if (IsOwnWindow(window))
            {
                processId = (uint)Process.GetCurrentProcess().Id;
                return 1;
            }

            var host = XHost.Instance;
            if (host == null) return 0;

            var pid = host.Invoke(() =>
            {
                foreach (var w in WindowAndAncestors(host, window))
                {
                    var value = ReadCardinalProperty(host, w, "_NET_WM_PID");
                    if (value != 0) return value;
                }
                return 0u;
            });

            processId = pid;
            return pid == 0 ? 0u : 1u;
        }

        /// <summary>True when the X window is one of the program's own windows or lies inside one.</summary>
        public static bool IsOwnWindow(IntPtr window)
        {
            if (window == IntPtr.Zero) return false;
            if (Control.FromHandle(window) != null) return true;

            var host = XHost.Instance;
            if (host == null) return false;

            var own = new HashSet<IntPtr>();
            foreach (var form in OpenForms()) own.Add(form.Handle);
            if (own.Count == 0) return false;

            return host.Invoke(() =>
            {
                // The X11 driver puts each form's window inside a frame window of its own; the
                // window belongs to the program when a form's window is among its ancestors or
                // the window is the frame of one.
                foreach (var w in WindowAndAncestors(host, window))
                    if (own.Contains(w)) return true;
                foreach (var handle in own)
                    if (Parent(host, handle) == window) return true;
                return false;
            });
        }

        private static IEnumerable<IntPtr> WindowAndAncestors(XHost host, IntPtr window)
        {
            var current = window;
            for (var depth = 0; current != IntPtr.Zero && current != host.Root && depth < 32; depth++)
            {
                yield return current;
                current = Parent(host, current);
            }
        }

        private static IntPtr Parent(XHost host, IntPtr window)
        {
            IntPtr parent = IntPtr.Zero;
            host.Checked(() =>
            {
                if (X11.XQueryTree(host.Display, window, out _, out parent, out var children, out _) != 0 && children != IntPtr.Zero)
                    X11.XFree(children);
            });
            return parent;
        }

        private static IntPtr ReadWindowProperty(XHost host, IntPtr window, string name)
        {
            var value = IntPtr.Zero;
            host.Checked(() =>
            {
                if (X11.XGetWindowProperty(host.Display, window, host.Atom(name), IntPtr.Zero, new IntPtr(1), false, IntPtr.Zero,
                        out _, out var format, out var items, out _, out var data) == X11.Success && data != IntPtr.Zero)
                {
                    if (format == 32 && items.ToInt64() > 0) value = Marshal.ReadIntPtr(data);
                    X11.XFree(data);
                }
            });
            return value;
        }

        private static uint ReadCardinalProperty(XHost host, IntPtr window, string name) => (uint)ReadWindowProperty(host, window, name).ToInt64();

        private static string ReadStringProperty(XHost host, IntPtr window, string name)
        {
            string value = null;
            host.Checked(() =>
            {
                if (X11.XGetWindowProperty(host.Display, window, host.Atom(name), IntPtr.Zero, new IntPtr(1024), false, IntPtr.Zero,
                        out _, out var format, out var items, out _, out var data) == X11.Success && data != IntPtr.Zero)
                {
                    if (format == 8 && items.ToInt64() > 0)
                    {
                        var bytes = new byte[items.ToInt64()];
                        Marshal.Copy(data, bytes, 0, bytes.Length);
                        value = Encoding.UTF8.GetString(bytes);
                    }
                    X11.XFree(data);
                }
            });
            return value;
        }
    }
}
