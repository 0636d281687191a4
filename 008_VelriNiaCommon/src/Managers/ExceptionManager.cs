using System;
using System.Collections.Generic;

namespace VelriNia.Common.Managers
{
    /// <summary>
    /// This static class contains all the application exceptions helpers methods.
    /// </summary>
    public static class ExceptionManager
    {
        #region Properties

        public const string TryToRetryMessageMarker = "TryToRetry:";

        #endregion

        #region Methods

        /// <summary>
        /// Gets the exception information string message.
        /// </summary>
        /// <param name="ex">The Exception.</param>
        /// <returns>
        /// Return the exception information.
        /// </returns>
        public static string GetMoreInformation(Exception ex)
        {
            string moreInformationString = null;

            if (ex != null)
            {
                moreInformationString = ex.Message;

                var baseException = ex.GetBaseException();

                if (baseException != null)
                {
                    if (!string.IsNullOrWhiteSpace(baseException.Message))
                        moreInformationString = baseException.Message;
                }
            }

            return moreInformationString;
        }

        /// <summary>
        /// Gets the inner exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <returns>
        /// Returns the last inner exception that was not null.
        /// Remains in the last inner exception until the current inner exception is null.
        /// It stops there and returns the last not null inner exception.
        /// </returns>
        public static Exception GetInnerMostException(Exception ex)
        {
            Exception exception = ex;

            //exception stops at the last inner exception until the inner exception is null.
            while (exception.InnerException != null)
            {
                exception = exception.InnerException;
            }

            return exception;
        }

        /// <summary>
        /// Gets the inner exception messages as a list.
        /// </summary>
        /// <param name="ex">The exception.</param>
        public static List<string> GetInnerExceptionMessages(Exception ex)
        {
            List<string> exceptionMessages = new List<string>();

            if (ex != null && !string.IsNullOrWhiteSpace(ex.Message))
                exceptionMessages.Add(ex.Message);

            for (Exception exception = ex; exception != null && exception.InnerException != null; exception = exception.InnerException)
            {
                string innerExceptionMessage = exception.InnerException.Message;

                if (!string.IsNullOrWhiteSpace(innerExceptionMessage))
                    exceptionMessages.Add(innerExceptionMessage);
            }

            return exceptionMessages;
        }

        #endregion
    }
}
