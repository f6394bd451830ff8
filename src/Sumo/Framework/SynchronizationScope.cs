using System;
using System.Threading;

namespace Sumo.Framework
{
    /// <summary>
    /// Remembers the synchronization context of the thread that creates it (the UI thread once a
    /// control exists) and runs actions there.
    /// </summary>
    public sealed class SynchronizationScope
    {
        private readonly SynchronizationContext context;

        public SynchronizationScope()
        {
            this.context = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        /// <summary>
        /// Queues the action on the scope's thread and returns without waiting for it.
        /// </summary>
        public void Begin(Action action)
        {
            this.context.Post(state => action(), null);
        }
    }
}
