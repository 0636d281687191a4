using System;

namespace VelriNia.Common.Types
{
    /// <summary>
    /// Event data of one value.
    /// </summary>
    public class CustomEventArgs<T> : EventArgs
    {
        public T EventData { get; set; }
    }

    /// <summary>
    /// Event data of two values.
    /// </summary>
    public class CustomEventArgs<T1, T2> : EventArgs
    {
        public T1 EventData { get; set; }

        public T2 EventData1 { get; set; }
    }
}
