using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using TORLEVO.Enterprise.Common.Services;
using Xunit;

namespace LogFormats.Tests
{
    /// <summary>
    /// An application server's journal entry (004), read in the journal view: the state it
    /// reports is shown as the text its part's resources give for it.
    /// </summary>
    public class ApplicationServerJournalTests
    {
        static ApplicationServerJournalTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void ASynchronizationStatusChangeReadsWithTheStatusText()
        {
            // the entry as the format builds it, stored with the core formatter id (-10) and read
            // by the journal view's text (its sentence is the format's own)
            var format = new ApplicationServerActivityFormatSynchStatusChange(new ApplicationServer { Name = "SRV01" },
                ApplicationServerSynchronizationStatus.Standalone);
            var entry = new JournalLogBase { XmlMessage = format.XmlMessage };
            entry.FormatObjectID = -10;

            Assert.Equal("Application Server 'SRV01' synchronization status changed to: Not Connected.", entry.MessageText);
        }
    }
}
