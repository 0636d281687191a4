using System;
using System.Runtime.InteropServices;
using VelriNia.Common.Types;

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// The DPI awareness of the program's threads (user32, Windows 10 1607 and later).
    /// </summary>
    public static class HighDPIScalingManager
    {
        /// <summary>
        /// DPI_AWARENESS value that GetAwarenessFromDpiAwarenessContext returns for an invalid
        /// context.
        /// </summary>
        private const int DpiAwarenessInvalid = -1;

        private const int DpiAwarenessUnaware = 0;

        /// <summary>
        /// A DPI_AWARENESS_CONTEXT handle. The predefined contexts are small negative values:
        /// -1 unaware, -2 system aware, -3 per monitor aware, -4 per monitor aware v2, -5 unaware
        /// with GDI scaling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DPI_AWARENESS_CONTEXT
        {
            private readonly IntPtr _value;

            private DPI_AWARENESS_CONTEXT(IntPtr value)
            {
                _value = value;
            }

            public static explicit operator DPI_AWARENESS_CONTEXT(IntPtr value) => new DPI_AWARENESS_CONTEXT(value);

            public static implicit operator IntPtr(DPI_AWARENESS_CONTEXT context) => context._value;
        }

        /// <summary>
        /// False under Mono on Linux, where there is no user32: the calls below then answer as a
        /// failing Windows call would (a null context, an invalid awareness).
        /// </summary>
        private static bool IsWindows => Environment.OSVersion.Platform == PlatformID.Win32NT;

        /// <summary>
        /// The DPI awareness context of the calling thread; IntPtr.Zero when it cannot be read.
        /// </summary>
        public static IntPtr GetThreadDpiAwarenessContext()
        {
            if (!IsWindows)
            {
                return IntPtr.Zero;
            }

            try
            {
                return NativeGetThreadDpiAwarenessContext();
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                // Windows before 10 1607.
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// The DPI_AWARENESS of a context: 0 unaware, 1 system aware, 2 per monitor aware, -1 for
        /// an invalid context.
        /// </summary>
        public static int GetAwarenessFromDpiAwarenessContext(IntPtr dpiContext)
        {
            if (!IsWindows || dpiContext == IntPtr.Zero)
            {
                return DpiAwarenessInvalid;
            }

            try
            {
                return NativeGetAwarenessFromDpiAwarenessContext(dpiContext);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                return DpiAwarenessInvalid;
            }
        }

        /// <summary>
        /// Sets the DPI awareness context of the calling thread and returns the previous one, or
        /// IntPtr.Zero when the call fails.
        /// </summary>
        public static IntPtr SetThreadDpiAwarenessContext(DPI_AWARENESS_CONTEXT dpiContext)
        {
            return SetThreadDpiAwarenessContext((IntPtr)dpiContext);
        }

        /// <summary>
        /// Sets the DPI awareness context of the calling thread and returns the previous one, or
        /// IntPtr.Zero when the call fails.
        /// </summary>
        public static IntPtr SetThreadDpiAwarenessContext(IntPtr dpiContext)
        {
            if (!IsWindows)
            {
                return IntPtr.Zero;
            }

            try
            {
                return NativeSetThreadDpiAwarenessContext(dpiContext);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// The scaling that screen coordinates of the calling thread are in, so a capture of the
        /// virtual screen keeps to it: an aware thread gets real pixels (Application), an unaware
        /// thread gets coordinates Windows scales for it (System), and a thread whose awareness
        /// cannot be read gets the default.
        /// </summary>
        public static DpiScaling KeepVirtualScreens()
        {
            var awareness = GetAwarenessFromDpiAwarenessContext(GetThreadDpiAwarenessContext());

            switch (awareness)
            {
                case DpiAwarenessInvalid:
                    return DpiScaling.DefaultDpiScaling;
                case DpiAwarenessUnaware:
                    return DpiScaling.SystemDpiScaling;
                default:
                    return DpiScaling.ApplicationDpiScaling;
            }
        }

        [DllImport("user32.dll", EntryPoint = "GetThreadDpiAwarenessContext")]
        private static extern IntPtr NativeGetThreadDpiAwarenessContext();

        [DllImport("user32.dll", EntryPoint = "GetAwarenessFromDpiAwarenessContext")]
        private static extern int NativeGetAwarenessFromDpiAwarenessContext(IntPtr dpiContext);

        [DllImport("user32.dll", EntryPoint = "SetThreadDpiAwarenessContext")]
        private static extern IntPtr NativeSetThreadDpiAwarenessContext(IntPtr dpiContext);
    }
}
