// Stand-in for the Windows host: the stand-in's own connection to the X display. One background
// thread owns the connection (Xlib is used without XInitThreads, so no other thread touches it);
// other threads hand their work to it. It receives the global hotkeys the stand-in grabs, answers
// other applications' requests for the clipboard content the program put there, and learns (through
// XFixes) when any client takes the clipboard.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;

namespace VelriNia.WindowsHost
{
    internal sealed class XHost
    {
        private static readonly object _sync = new object();
        private static XHost _instance;
        private static bool _opened;

        /// <summary>The connection, or null when there is no X display (or no libX11).</summary>
        public static XHost Instance
        {
            get
            {
                lock (_sync)
                {
                    if (!_opened)
                    {
                        _opened = true;
                        var host = new XHost();
                        if (host.Start()) _instance = host;
                    }
                    return _instance;
                }
            }
        }

        public IntPtr Display { get; private set; }
        public IntPtr Root { get; private set; }
        /// <summary>An unmapped window of the stand-in's own: owner of the clipboard content the
        /// program puts there, and requestor when it reads another client's content.</summary>
        public IntPtr Window { get; private set; }
        public bool HasXTest { get; private set; }
        public bool HasXFixes { get; private set; }

        public IntPtr Clipboard { get; private set; }
        public IntPtr Targets { get; private set; }
        public IntPtr Incr { get; private set; }
        public IntPtr TransferProperty { get; private set; }

        private Thread _thread;
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private readonly IntPtr _event = Marshal.AllocHGlobal(X11.XEventSize);
        private int _xfixesEventBase;
        private IntPtr _lastPolledOwner;
        private DateTime _lastPoll;

        // Xlib's error handler is one per process (the WinForms X11 driver has its own), so it is
        // set only around the stand-in's own calls that can fail, and errors of other connections
        // are passed on to the handler that was there before.
        private static readonly X11.XErrorHandler _errorHandler = OnXError;
        private static readonly IntPtr _errorHandlerPointer = Marshal.GetFunctionPointerForDelegate(_errorHandler);
        private static IntPtr _previousErrorHandler;
        private static int _lastXError;

        private bool Start()
        {
            var ready = new ManualResetEventSlim(false);
            var opened = false;
            _thread = new Thread(() =>
            {
                try { opened = Open(); }
                catch (DllNotFoundException) { }
                catch (EntryPointNotFoundException) { }
                ready.Set();
                if (opened) Loop();
            })
            { IsBackground = true, Name = "WindowsHost X11" };
            _thread.Start();
            ready.Wait();
            return opened;
        }

        private bool Open()
        {
            Display = X11.XOpenDisplay(IntPtr.Zero);
            if (Display == IntPtr.Zero) return false;

            Root = X11.XDefaultRootWindow(Display);
            Window = X11.XCreateSimpleWindow(Display, Root, -10, -10, 1, 1, 0, UIntPtr.Zero, UIntPtr.Zero);
            X11.XSelectInput(Display, Window, new IntPtr(X11.PropertyChangeMask));

            Clipboard = Atom("CLIPBOARD");
            Targets = Atom("TARGETS");
            Incr = Atom("INCR");
            TransferProperty = Atom("VELRINIA_WINDOWSHOST_TRANSFER");

            try { HasXTest = X11.XTestQueryExtension(Display, out _, out _, out _, out _); }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }

            try
            {
                if (X11.XFixesQueryExtension(Display, out _xfixesEventBase, out _))
                {
                    X11.XFixesSelectSelectionInput(Display, Root, Clipboard, new UIntPtr(X11.XFixesSetSelectionOwnerNotifyMask));
                    HasXFixes = true;
                }
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }

            X11.XFlush(Display);
            _lastPolledOwner = X11.XGetSelectionOwner(Display, Clipboard);
            return true;
        }

        public IntPtr Atom(string name) => X11.XInternAtom(Display, name, false);

        public string AtomName(IntPtr atom)
        {
            if (atom == IntPtr.Zero) return null;
            var p = X11.XGetAtomName(Display, atom);
            if (p == IntPtr.Zero) return null;
            var name = Marshal.PtrToStringAnsi(p);
            X11.XFree(p);
            return name;
        }

        private void Loop()
        {
            while (true)
            {
                PumpEvents();

                if (_queue.TryTake(out var action, 10))
                {
                    Run(action);
                    while (_queue.TryTake(out action)) Run(action);
                }

                // Without XFixes the owner of the clipboard is polled instead.
                if (!HasXFixes && (DateTime.UtcNow - _lastPoll).TotalMilliseconds >= 200)
                {
                    _lastPoll = DateTime.UtcNow;
                    var owner = X11.XGetSelectionOwner(Display, Clipboard);
                    if (owner != _lastPolledOwner)
                    {
                        _lastPolledOwner = owner;
                        // The program's own writes were counted when they were made.
                        if (owner != Window) HostClipboard.OnOwnerChanged(this, owner);
                    }
                }
            }
        }

        private static void Run(Action action)
        {
            try { action(); }
            catch (Exception) { }
        }

        /// <summary>Handles every event that has arrived.</summary>
        public void PumpEvents()
        {
            while (X11.XPending(Display) > 0)
            {
                X11.XNextEvent(Display, _event);
                Dispatch(_event);
            }
        }

        /// <summary>Waits (on the connection's thread) for the next event, up to the deadline.</summary>
        public bool NextEvent(IntPtr ev, DateTime deadline)
        {
            while (X11.XPending(Display) == 0)
            {
                if (DateTime.UtcNow >= deadline) return false;
                Thread.Sleep(2);
            }
            X11.XNextEvent(Display, ev);
            return true;
        }

        public void Dispatch(IntPtr ev)
        {
            var type = X11.ReadInt(ev, 0);
            switch (type)
            {
                case X11.KeyPress:
                    HostHotkeys.OnKeyPress(this, X11.ReadInt(ev, X11.Field(8) + 20), (uint)X11.ReadInt(ev, X11.Field(8) + 16));
                    break;
                case X11.SelectionRequest:
                    HostClipboard.OnSelectionRequest(this, ev);
                    break;
                case X11.SelectionClear:
                    HostClipboard.OnSelectionClear(this, X11.ReadLong(ev, X11.Field(5)));
                    break;
                default:
                    if (HasXFixes && type == _xfixesEventBase)
                    {
                        // XFixesSelectionNotifyEvent: window, subtype, owner, selection, ...
                        var owner = X11.ReadLong(ev, X11.Field(6));
                        var selection = X11.ReadLong(ev, X11.Field(7));
                        if (selection == Clipboard) HostClipboard.OnOwnerChanged(this, owner);
                    }
                    break;
            }
        }

        public bool IsOwnThread => Thread.CurrentThread == _thread;

        /// <summary>Runs the function on the connection's thread and returns its result.</summary>
        public T Invoke<T>(Func<T> function)
        {
            if (IsOwnThread) return function();

            var done = new ManualResetEventSlim(false);
            var result = default(T);
            Exception error = null;
            _queue.Add(() =>
            {
                try { result = function(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            });
            done.Wait();
            if (error != null) throw new InvalidOperationException(error.Message, error);
            return result;
        }

        public void Invoke(Action action) => Invoke(() => { action(); return true; });

        /// <summary>Runs calls that may fail with an X protocol error and returns that error's
        /// code (0 for none). Runs on the connection's thread.</summary>
        public int Checked(Action calls)
        {
            X11.XSync(Display, false);
            _lastXError = 0;
            _previousErrorHandler = X11.XSetErrorHandler(_errorHandler);
            try
            {
                calls();
                X11.XSync(Display, false);
            }
            finally
            {
                // A handler set meanwhile by someone else (the WinForms driver starting up) is
                // kept.
                var current = X11.XSetErrorHandlerPointer(_previousErrorHandler);
                if (current != _errorHandlerPointer) X11.XSetErrorHandlerPointer(current);
            }
            return _lastXError;
        }

        private static int OnXError(IntPtr display, IntPtr errorEvent)
        {
            var host = _instance;
            if (host != null && display == host.Display)
            {
                // XErrorEvent: type, display, resourceid, serial, then the byte error_code.
                _lastXError = Marshal.ReadByte(errorEvent, X11.Field(4));
                return 0;
            }

            if (_previousErrorHandler != IntPtr.Zero)
            {
                var previous = (X11.XErrorHandler)Marshal.GetDelegateForFunctionPointer(_previousErrorHandler, typeof(X11.XErrorHandler));
                return previous(display, errorEvent);
            }
            return 0;
        }
    }
}
