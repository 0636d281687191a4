#region Imports

using System;
using System.Management;
using System.Diagnostics;

#endregion

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// Class providing managing functionality related to processes.
    /// </summary>
    public static class ProcessManager
    {
        #region Constants

        /// <summary>
        /// One gigabyte size in bytes: 1 073 741 824
        /// </summary>
        private const long OneGigabyte = 1073741824L;

        #endregion

        #region Construstors

        /// <summary>
        /// The current process is captured once, so every property reads the same Process instance.
        /// </summary>
        static ProcessManager()
        {
            InitializeMembers();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets current process.
        /// </summary>
        public static Process CurrentProcess { get; private set; }

        /// <summary>
        /// Gets current process's ID.
        /// </summary>
        public static int CurrentProcessId
        {
            get { return CurrentProcess.Id; }
        }

        /// <summary>
        /// Gets bool value indicating whether the process is 32-bit or not.
        /// </summary>
        public static bool Is32BitProcess
        {
            get { return !Environment.Is64BitProcess; }
        }

        /// <summary>
        /// Gets bool value indicating whether the process is 64-bit or not.
        /// </summary>
        public static bool Is64BitProcess
        {
            get { return Environment.Is64BitProcess; }
        }

        /// <summary>
        /// Gets maximum number of bytes that the process can use.
        /// </summary>
        public static long MaxProcessMemory
        {
            get
            {
                // 32-bit process can use 2GB at maximum.
                if (Is32BitProcess) { return 2L * OneGigabyte; }
                // 64-bit process limit depends on the Windows version.
                else if (Is64BitProcess)
                {
                    // Before Windows 8.
                    if (!HardwareManager.IsWindowsOS8OrHigher)
                    {
                        // Fixed 8 GB cap for 64-bit processes on Windows versions before 8.
                        return 8L * OneGigabyte; // 2^33
                    }
                    // Windows 8 or later.
                    else
                    {
                        // On Windows 8 or later no real limit is applied, so FreeProcessMemory
                        // comes out close to long.MaxValue.
                        return long.MaxValue;
                    }
                }
                else { throw new NotImplementedException("'MaxProcessMemory' property cannot be measured."); }
            }
        }

        /// <summary>
        /// Gets number of bytes the process is actually using.
        /// </summary>
        public static long UsedProcessMemory
        {
            // Working set is physical memory in use, not total committed memory. The value may be
            // stale because Process caches it until Refresh is called, and Refresh is never called
            // here.
            get
            {
                // PagedMemorySize64 can return negative value on Windows SRV2k8 in case of 32-bit process.
                if (Is32BitProcess) { return CurrentProcess.WorkingSet; }
                else if (Is64BitProcess) { return CurrentProcess.WorkingSet64; }
                else { throw new NotImplementedException("'UsedProcessMemory' property cannot be measured."); }
            }
        }

        /// <summary>
        /// Gets number of bytes the process can use.
        /// </summary>
        public static long FreeProcessMemory
        {
            get
            {
                long result = MaxProcessMemory - UsedProcessMemory;
                // Clamped so that using more than the assumed limit reports zero free memory,
                // never a negative value.
                if (result <= 0) { return 0; }
                return result;
            }
        }

        #endregion

        /// <summary>
        /// Method for initializing members.
        /// </summary>
        private static void InitializeMembers()
        {
            CurrentProcess = Process.GetCurrentProcess();
        }
    }
}
