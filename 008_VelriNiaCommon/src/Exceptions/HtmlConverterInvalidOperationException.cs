/*
 * Exception type whose four constructors pass their arguments straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace VelriNia.Common.Exceptions;

public class HtmlConverterInvalidOperationException: Exception
{
    public HtmlConverterInvalidOperationException()
    {
    }

    public HtmlConverterInvalidOperationException(string message) : base(message)
    {
    }

    public HtmlConverterInvalidOperationException(string message, Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// Serialization constructor, called by the runtime when an instance is deserialized.
    /// </summary>
    protected HtmlConverterInvalidOperationException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
