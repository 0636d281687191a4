using System;

namespace VelriNia.Pastebin
{
    /// <summary>
    /// A request the paste site refused (the message is its "Bad API request, ..." text) or could
    /// not be sent.
    /// </summary>
    public class PastebinException : Exception
    {
        public PastebinException(string message) : base(message)
        {
        }

        public PastebinException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
