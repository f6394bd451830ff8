using System;

namespace Sumo
{
    /// <summary>
    /// Event data carrying one value.
    /// </summary>
    public class DataEventArgs<T> : EventArgs
    {
        public DataEventArgs(T value)
        {
            this.Value = value;
        }

        public T Value { get; private set; }
    }
}
