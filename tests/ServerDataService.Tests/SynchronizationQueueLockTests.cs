using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;

using LanneDex.CrossFire.Server.DataServiceLayer;
using Xunit;

namespace ServerDataService.Tests
{
    /// <summary>
    /// A reader of a satellite's synchronization queue that cannot get the queue's lock, because a
    /// writer holds it, gets a timeout instead of reading the queue while the writer changes it.
    /// </summary>
    public class SynchronizationQueueLockTests
    {
        [Fact]
        public void Reader_WhileAWriterHoldsTheQueue_TimesOutWithErrorTracingOff()
        {
            SynchronizationPerformanceCounters.Init();
            // the constructor asks the application server whether it is the master; no server answers here
            var queue = (ThreadSafeSynchronizationQueue)FormatterServices.GetUninitializedObject(typeof(ThreadSafeSynchronizationQueue));
            typeof(ThreadSafeSynchronizationQueue).GetProperty("QueueLock", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(queue, new ReaderWriterLockSlim());
            typeof(ThreadSafeSynchronizationQueue).GetField("_itemQueue", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(queue, new DBQueueImplementation("satellite"));

            var writing = new ManualResetEventSlim();
            var done = new ManualResetEventSlim();
            var writer = new Thread(() =>
            {
                using (var lockHelper = queue.LockHelper)
                {
                    lockHelper.LockForWrite();
                    writing.Set();
                    done.Wait();
                }
            });
            writer.Start();
            writing.Wait();
            try
            {
                Assert.Throws<TimeoutException>(() => queue.HasHighPriority);
            }
            finally
            {
                done.Set();
                writer.Join();
            }
        }
    }
}
