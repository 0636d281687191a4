using System;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// Carries a command raised by a window or a worker (screen recording toolbox, screenshot
    /// windows, GIF recorder, walkthrough) to whoever listens to its Monitor event: the command,
    /// an optional text to show with it and an optional object that goes with it (a screenshot
    /// dimension, a file name, region data).
    /// </summary>
    public class ActionCommandEventArgs : EventArgs
    {
        public ActionCommandEventArgs(ActionCommand actionCommand, string message = null, object parameter = null)
        {
            ActionCommand = actionCommand;
            Message = message;
            Parameter = parameter;
        }

        public ActionCommand ActionCommand { get; }

        public string Message { get; }

        public object Parameter { get; }
    }
}
