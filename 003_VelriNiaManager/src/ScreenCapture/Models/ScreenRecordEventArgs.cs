using System;
using VelriNia.Common.Types;

namespace VelriNia.ScreenCapture.Models
{
    /// <summary>
    /// A step of a screen recording: Start, Run (the seconds so far, once a second), Done (with
    /// the file written), Cancel or Error; the message says it in the user's language.
    /// </summary>
    public class ScreenRecordEventArgs : EventArgs
    {
        public ScreenRecordEventArgs(ActionCommand actionCommand, string message, string outputFilePath = null, object parameter = null)
        {
            ActionCommand = actionCommand;
            Message = message;
            OutputFilePath = outputFilePath;
            Parameter = parameter;
        }

        public ActionCommand ActionCommand { get; }

        public string Message { get; }

        public string OutputFilePath { get; }

        /// <summary>
        /// What the starter of the recording passed along.
        /// </summary>
        public object Parameter { get; }
    }
}
