using System;
using System.Threading;

namespace Sumo.Framework
{
    /// <summary>
    /// Raises RefreshingElapsed on a pool thread every interval while running. The next countdown
    /// starts when the handler returns, so elapsed events never overlap.
    /// </summary>
    public sealed class SimpleTimer
    {
        private readonly object sync = new object();
        private readonly int interval;
        private readonly Timer timer;
        private bool running;

        public event EventHandler RefreshingElapsed;

        public SimpleTimer(double seconds)
        {
            this.interval = (int)(seconds * 1000);
            this.timer = new Timer(this.OnTick);
        }

        /// <summary>
        /// Starts the countdown unless the timer already runs.
        /// </summary>
        public void RefreshingStart()
        {
            lock (this.sync)
            {
                if (this.running)
                    return;
                this.running = true;
                this.timer.Change(this.interval, Timeout.Infinite);
            }
        }

        public void RefreshingStop()
        {
            lock (this.sync)
            {
                this.running = false;
                this.timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Starts the countdown again from the full interval, and runs the timer.
        /// </summary>
        public void Reset()
        {
            lock (this.sync)
            {
                this.running = true;
                this.timer.Change(this.interval, Timeout.Infinite);
            }
        }

        private void OnTick(object state)
        {
            lock (this.sync)
            {
                if (!this.running)
                    return;
            }

            Event.OnEventHandler(this.RefreshingElapsed, this);

            lock (this.sync)
            {
                if (this.running)
                    this.timer.Change(this.interval, Timeout.Infinite);
            }
        }
    }
}
