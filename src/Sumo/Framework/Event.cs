using System;

namespace Sumo.Framework
{
    public static class Event
    {
        public static void OnEventHandler(EventHandler handler, object sender)
        {
            if (handler != null)
                handler(sender, EventArgs.Empty);
        }

        public static void OnEventHandler<T>(EventHandler<DataEventArgs<T>> handler, object sender, T value)
        {
            if (handler != null)
                handler(sender, new DataEventArgs<T>(value));
        }
    }
}
