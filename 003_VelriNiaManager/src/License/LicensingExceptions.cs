/*
 * Two exception types for subscription failures. Each derives directly from Exception and has a
 * parameterless and a message-only constructor, so neither wraps an inner exception.
 */
using System;

namespace VelriNia.Manager.License
{
    public class SubscriptionException : Exception
    {
        public SubscriptionException()
        {
        }

        public SubscriptionException(string message) : base(message)
        {
        }
    }

    public class SubscriptionExpiredException : Exception
    {
        public SubscriptionExpiredException()
        {
        }

        public SubscriptionExpiredException(string message) : base(message)
        {
        }
    }
}
