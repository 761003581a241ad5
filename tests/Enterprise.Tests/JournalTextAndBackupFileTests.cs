/*
 * Checks two journal paths: event messages rendered to text through
 * JournalLogBase.FormatXmlMessage, and a journal record written to a backup file and then replayed
 * back out of it.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.EventManagement;
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using Xunit;

namespace Enterprise.Tests
{
    public class JournalTextAndBackupFileTests
    {
        [Fact]
        public void EventJournalMessagesShowTheirNamesAndCustomText()
        {
            var fire = new CoreDSO(typeof(CoreEvent).FullName) { ["Name"] = "Fire" };
            var bob = new CoreDSO(typeof(CoreOperator).FullName) { ["Name"] = "bob" };

            // The names come from the objects' Name entries. The cause object is given none, and
            // none appears in the expected sentence.
            var opened = new EventProcedureOpenedMessage("Evacuate", new CoreDSO(typeof(EventCause).FullName), fire, bob);
            var cleared = new EventClearedByCauseCountLimit(fire, bob, "Cleared", "Queue full");

            Assert.Equal("Procedure 'Evacuate' opened for 'Fire' by operator 'bob'.", JournalLogBase.FormatXmlMessage(opened.XmlMessage, null, null, null, null));
            Assert.EndsWith("Culling. Queue full", JournalLogBase.FormatXmlMessage(cleared.XmlMessage, null, null, null, null));
        }

        [Fact]
        public void FullBackupFileIsKeptWhenTheQueueEndsBeforeTheNextRecord()
        {
            var queue = new BlockingCollection<JournalTransport>();
            var manager = new JournalErrorBackupFileManager(queue, new TraceSwitch("JournalBackupTest", ""), 1);
            var record = JournalTransport.CreateJournalTransport(typeof(JournalOperatorLogin), new OperatorLoginFormat2("a", "App"));
            queue.Add(record);
            // Completing the queue after one record makes it end before any next record, which is
            // the case under test.
            queue.CompleteAdding();

            manager.WriteAllBackupErrFiles(true);
            var replayed = new List<string>();
            // Each replayed record is collected by its XML message and accepted by returning true.
            manager.ReadAndDeleteAllBackupFiles(t => { replayed.Add(t.FixJournalXmlMessage); return true; }, () => true);

            // The record's own XML must be among those read back from the file.
            Assert.Contains(record.FixJournalXmlMessage, replayed);
        }
    }
}
