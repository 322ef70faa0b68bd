using System;

namespace DEMO.Utility
{
    /// <summary>Event data that carries one value.</summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; private set; }
    }
}
