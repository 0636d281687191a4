using System;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// One message collected while loading folders or registering hotkeys, shown later in the
    /// warnings window or as a message box: its severity, its text, the data it is about (a folder
    /// path, a hotkey combination) and what kind of data that is.
    /// </summary>
    public class VelriNiaMessage
    {
        public enum VelriNiaMessageType
        {
            Information,
            Warning,
            Error,
            CriticalError
        }

        public enum TextType
        {
            Text,
            Warning,
            Error,
            RegisterHotKey
        }

        public VelriNiaMessage(VelriNiaMessageType messageType, string message, string data = null, TextType dataType = TextType.Text)
        {
            MessageType = messageType;
            Message = message;
            Data = data;
            DataType = dataType;
        }

        public VelriNiaMessageType MessageType { get; }

        public string Message { get; }

        public string Data { get; }

        public TextType DataType { get; }

        /// <summary>
        /// The message followed by its data on a new line, unless there is no data or the message
        /// already names it (the hotkey messages put the combination into their text).
        /// </summary>
        public string FullMessage
            => string.IsNullOrEmpty(Data) || (Message != null && Message.Contains(Data))
                ? Message
                : Message + Environment.NewLine + Data;

        public override string ToString() => FullMessage;
    }
}
