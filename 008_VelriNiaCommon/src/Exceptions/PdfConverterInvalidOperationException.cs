/*
 * Exception type whose constructors each forward their arguments unchanged to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace VelriNia.Common.Exceptions;

public class PdfConverterInvalidOperationException: Exception
{
    public PdfConverterInvalidOperationException()
    {
    }

    public PdfConverterInvalidOperationException(string message) : base(message)
    {
    }

    public PdfConverterInvalidOperationException(string message, Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// Serialization constructor, called by the runtime when deserializing this exception.
    /// </summary>
    protected PdfConverterInvalidOperationException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
