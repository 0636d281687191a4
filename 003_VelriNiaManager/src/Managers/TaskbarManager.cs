using System;
using System.Runtime.InteropServices;
using VelriNia.WindowsHost;

namespace VelriNia.Manager.Managers
{
    /// <summary>
    /// The progress shown on the program's taskbar button (ITaskbarList3). Without Windows there
    /// is no taskbar button and the Windows host stand-in refuses the call.
    /// </summary>
    public static class TaskbarManager
    {
        public enum TaskbarStates
        {
            NoProgress = 0,
            Indeterminate = 0x1,
            Normal = 0x2,
            Error = 0x4,
            Paused = 0x8
        }

        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            // ITaskbarList
            [PreserveSig] int HrInit();
            [PreserveSig] int AddTab(IntPtr hwnd);
            [PreserveSig] int DeleteTab(IntPtr hwnd);
            [PreserveSig] int ActivateTab(IntPtr hwnd);
            [PreserveSig] int SetActiveAlt(IntPtr hwnd);
            // ITaskbarList2
            [PreserveSig] int MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);
            // ITaskbarList3
            [PreserveSig] int SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);
            [PreserveSig] int SetProgressState(IntPtr hwnd, TaskbarStates state);
        }

        [ComImport]
        [Guid("56fdf344-fd6d-11d0-958a-006097c9a090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class TaskbarInstance
        {
        }

        private static ITaskbarList3 _taskbarInstance;

        public static void SetState(IntPtr windowHandle, TaskbarStates taskbarState)
        {
            if (!Platform.IsWindows)
            {
                TaskbarList.SetProgressState(windowHandle, (int)taskbarState);
                return;
            }

            // The taskbar progress exists from Windows 7 on.
            if (Environment.OSVersion.Version < new Version(6, 1)) return;

            try
            {
                if (_taskbarInstance == null) _taskbarInstance = (ITaskbarList3)new TaskbarInstance();
                _taskbarInstance.SetProgressState(windowHandle, taskbarState);
            }
            catch (COMException)
            {
                // No taskbar (e.g. the shell is not running).
            }
        }
    }
}
