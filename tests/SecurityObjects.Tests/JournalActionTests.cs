/*
 * Queues a door journal action, waits for its callback to run on timeout, and checks that its
 * sequence is no longer pending. Queuing the same sequence again must show it pending and run the
 * callback a second time.
 */
using System.Threading;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;

namespace SecurityObjects.Tests
{
    /// <summary>
    /// Journal actions that arrive ahead of their sequence wait in the queue and run on timeout.
    /// </summary>
    public class JournalActionTests
    {
        [Fact]
        public void AnActionRunOnTimeoutIsNoLongerPendingAndTheSameSequenceQueuesAgain()
        {
            int runs = 0;
            AutoResetEvent ran = new AutoResetEvent(false);
            // The callback counts runs with Interlocked and signals the event, so the test thread
            // can wait for it.
            JournalAction journal = new JournalAction(typeof(Door), action => { Interlocked.Increment(ref runs); ran.Set(); });

            PostJournalAction first = new PostJournalAction(7, 5, new object[] { 5 });
            journal.AddJournalAction(ref first);
            // The wait is capped at 15 seconds, so a callback that never runs fails the test
            // instead of hanging it.
            Assert.True(ran.WaitOne(15000));
            Assert.False(journal.IsAnyJournalAction(7));

            PostJournalAction again = new PostJournalAction(7, 5, new object[] { 5 });
            journal.AddJournalAction(ref again);
            Assert.True(journal.IsAnyJournalAction(7));
            Assert.True(ran.WaitOne(15000));
            Assert.Equal(2, runs);
        }
    }
}
