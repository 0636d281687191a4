/*
 * Runs the existing file named by the first argument, waits for it, and deletes it when it exits
 * with code 2; any exception is shown in an error box titled with the product name and version.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace VelriNiaSetupHelper
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                var setupFileName = ProcessCommandArgs(args);
                if (setupFileName != null)
                {
                    var processInfo = new ProcessStartInfo(setupFileName);
                    processInfo.UseShellExecute = false;
                    var process = Process.Start(processInfo);
                    process.WaitForExit();

                    // Only exit code 2 removes the file; other codes leave it in place.
                    if (process.HasExited && process.ExitCode == 2)
                        File.Delete(setupFileName);
                }
            }
            catch (Exception ex)
            {
                var message = string.Format("{0} {1}", Application.ProductName, Application.ProductVersion);
                MessageBox.Show(ex.Message, message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static string ProcessCommandArgs(string[] args)
        {
            // No argument or a missing file yields null, so Main starts nothing.
            if (args == null || args.Length == 0)
                return null;

            var file = args[0];
            return File.Exists(file) ? file : null;
        }
    }
}
