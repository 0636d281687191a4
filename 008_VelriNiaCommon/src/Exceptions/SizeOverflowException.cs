/*
 * OverflowException that can also carry a size as a long, read back through Size.
 */
using System;
using System.Runtime.Serialization;

namespace VelriNia.Common.Exceptions;

public class SizeOverflowException : OverflowException
{
    private readonly long _size;
    public SizeOverflowException()
    {
    }
    public SizeOverflowException(string message) : base(message)
    {
    }
    public SizeOverflowException(string message, long size): base(message)
    {
        _size = size;
    }
    public SizeOverflowException(string message, long size, Exception innerException) : base(message, innerException)
    {
        _size = size;
    }
    /// <summary>
    /// The size isn't restored here, so Size reads 0 after deserialization, as it does after the
    /// constructors without a size.
    /// </summary>
    protected SizeOverflowException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public long Size => this._size;
}
