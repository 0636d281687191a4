// Stand-in for H.WebSockets.Utilities.DataEventArgs<T> of the H.WebSockets library: event
// arguments carrying one value.
using System;

namespace H.WebSockets.Utilities
{
    public class DataEventArgs<T> : EventArgs
    {
        public DataEventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
