using System;
using System.Threading;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Counts work in progress: an increment waits while the limit is reached (a limit of 0 or
    /// less is no limit), and CloseAndWait stops new increments and waits until the count is back to zero.
    /// </summary>
    public sealed class BlockingCounter : IDisposable
    {
        private readonly int _limit;
        private readonly object _lock = new object();
        private int _count;
        private bool _closed;

        public BlockingCounter(int limit)
        {
            _limit = limit;
        }

        /// <summary>
        /// Adds one, waiting while the limit is reached. False once the counter is closed.
        /// </summary>
        public bool WaitableIncrement()
        {
            lock (_lock)
            {
                while (!_closed && _limit > 0 && _count >= _limit)
                {
                    Monitor.Wait(_lock);
                }
                if (_closed)
                {
                    return false;
                }
                _count++;
                return true;
            }
        }

        public void WaitableDecrement()
        {
            lock (_lock)
            {
                if (_count > 0)
                {
                    _count--;
                }
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Closes the counter and waits up to the timeout (milliseconds) for the count to reach zero.
        /// True when it did.
        /// </summary>
        public bool CloseAndWait(int millisecondsTimeout)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(millisecondsTimeout);
            lock (_lock)
            {
                _closed = true;
                Monitor.PulseAll(_lock);
                while (_count > 0)
                {
                    TimeSpan left = end - DateTime.UtcNow;
                    if (left <= TimeSpan.Zero || !Monitor.Wait(_lock, left))
                    {
                        return _count == 0;
                    }
                }
                return true;
            }
        }

        public void Dispose()
        {
            lock (_lock)
            {
                _closed = true;
                Monitor.PulseAll(_lock);
            }
        }
    }
}
