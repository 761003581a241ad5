/*
 * Provides one process-wide lock built on a single-slot semaphore: Lock blocks until the slot is
 * free and returns a helper whose Dispose frees it, so callers hold the lock in a using block.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    static class SynchronizationSemaphore
    {
        /// <summary>
        /// A semaphore has no owning thread, so a thread that calls Lock again before disposing its
        /// helper waits on itself.
        /// </summary>
        private static readonly Semaphore SynchronizationControl = new Semaphore(1, 1);
        internal static SynchronizationSemaphoreHelper Lock()
        {
            var helper = new SynchronizationSemaphoreHelper();
            helper.HelperLock();
            return helper;
        }

        internal class SynchronizationSemaphoreHelper : IDisposable
        {
            internal const int SynchronizationControlTimeoutMsecs = 60000;
            private bool _haveLock = false;
            internal void HelperLock()
            {
                if (SynchronizationServices.TraceSwitch.TraceVerbose)
                    Trace.WriteLine("Attempting to lock Synchronization Semaphore");
                // Waits with no overall limit, retrying every 60 seconds and tracing each timeout.
                while (!SynchronizationControl.WaitOne(SynchronizationControlTimeoutMsecs))
                {
                    if (SynchronizationServices.TraceSwitch.TraceVerbose)
                        Trace.WriteLine("Attempt to lock Synchronization Semaphore timed out, trying again");
                }
                _haveLock = true;
                if (SynchronizationServices.TraceSwitch.TraceVerbose)
                    Trace.WriteLine("Successfully locked Synchronization Semaphore");
            }
            public void Dispose()
            {
                // Releases only if the lock was taken, and clears the flag so a second Dispose
                // releases nothing.
                if (_haveLock)
                {
                    if (SynchronizationServices.TraceSwitch.TraceVerbose) Trace.WriteLine("Releasing Synchronization Semaphore");
                    SynchronizationControl.Release();
                }
                _haveLock = false;
                GC.SuppressFinalize(this);
            }
        }
    }
}
