/*
 * Checks the journal's message formats and transports without a server. A format's stored XML is
 * turned back into its sentence. A stored audit query string is parsed back into its own query
 * type. Transports written back to back to a binary stream are read until the reader returns null.
 * A system type set in thread data marks only the transports created while it is set. Also checks
 * that the journal service provider comes up initialized with its message types, and which client
 * event args report priority.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.EventManagement;
using TORLEVO.Enterprise.Common.Journal;
using Xunit;

namespace Enterprise.Tests
{
    public class JournalFormatTests
    {
        [Fact]
        public void RejectedLoginMessageIsFormattedFromItsStoredXml()
        {
            // The account and workstation strings fill the sentence's two placeholders in that
            // order, as the expected text shows.
            var format = new OperatorLoginFormat2(@"CORP\bob", "AdminWorkstation");

            // Only the stored XML is given; the other four arguments are null.
            var text = JournalLogBase.FormatXmlMessage(format.XmlMessage, null, null, null, null);

            Assert.Equal(@"Unauthorized access by account 'CORP\bob' using 'AdminWorkstation' was rejected.", text);
        }

        [Fact]
        public void PrintedImageMessageNamesTheCameraAndItsRecorderInTheirPlaces()
        {
            // The constructor takes the recorder before the camera, but the sentence names the
            // camera first and then the recorder it is on.
            var format = new JournalStillImageCaptureImagePrinted("bob", "AdminWorkstation", "Recorder1", "Lobby", "2024-01-02 10:00");

            var text = JournalLogBase.FormatXmlMessage(format.XmlMessage, null, null, null, null);

            Assert.Equal("Operator 'bob' on AdminWorkstation has printed a still image from camera Lobby on Recorder1. The date and time of the stream was 2024-01-02 10:00.", text);
        }

        [Fact]
        public void StoredAuditQueryParametersAreReadBackAsAnAuditQuery()
        {
            // QueryParamsAsString is the stored form; GenerateReportQuerySPParams must tell from
            // that string alone which subclass to build.
            var stored = new AuditQuerySPParams { OperatorName = "bob" }.QueryParamsAsString;

            var read = ReportQuerySPParams.GenerateReportQuerySPParams(stored);

            var audit = Assert.IsType<AuditQuerySPParams>(read);
            Assert.Equal("bob", audit.OperatorName);
        }

        [Fact]
        public void MessageWithTheWrongNumberOfItemsIsRefused()
        {
            // The format is made without values, so the single-item list is the only input, and it
            // has fewer items than the login sentence's two.
            var format = new OperatorLoginFormat2();

            Assert.Throws<ArgumentException>(() => format.BuildJournalMessage(null, new List<object> { "only one" }));
        }

        [Fact]
        public void TransportsWrittenToABackupFileAreReadBackInOrder()
        {
            var first = JournalTransport.CreateJournalTransport(typeof(JournalOperatorLogin), new OperatorLoginFormat2("a", "App"));
            var second = JournalTransport.CreateJournalTransport(typeof(JournalOperatorLogin), new OperatorLoginFormat2("b", "App"));
            // Both transports go through one writer, so their records sit one after the other in
            // the stream.
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            first.Serialize(writer);
            second.Serialize(writer);
            writer.Flush();
            // Flush and rewinding to 0 are needed first, or the reader would start at the end and
            // find nothing.
            stream.Position = 0;
            var reader = new BinaryReader(stream);

            var read = new List<JournalTransport>();
            CoreDSO record;
            // Deserialize returning null ends the loop; each record is wrapped again as a
            // transport.
            while ((record = JournalTransport.Deserialize(reader)) != null)
                read.Add(new JournalTransport(record));

            Assert.Equal(2, read.Count);
            Assert.Equal(typeof(JournalOperatorLogin).FullName, read[0].MessageType);
            // The second record read must carry the second transport's XML, so the write order is
            // kept.
            Assert.Equal(second.FixJournalXmlMessage, read[1].FixJournalXmlMessage);
        }

        [Fact]
        public void JournalServiceIsFoundInitializedAndListsTheJournalMessageTypes()
        {
            // Nothing in this test sets the provider up, so CurrentProvider must find and
            // initialize the service itself.
            var provider = EnterpriseJournalService.CurrentProvider;

            Assert.True(provider.Initialized);
            Assert.Contains("JournalOperatorLogin", provider.GetSupportedMessageTypes(System.Globalization.CultureInfo.InvariantCulture).Keys);
        }

        [Fact]
        public void SystemTypeSetForTheThreadMarksTheRecordsCreatedMeanwhile()
        {
            // The value is set before the first create and popped before the second, so only the
            // transport made in between carries IntersiteFormatted.
            ThreadData.SetValue("JournalMessageSystemType", JournalMessageSystemType.IntersiteFormatted, true);
            var marked = JournalTransport.CreateJournalTransport(typeof(JournalOperatorLogin), new OperatorLoginFormat2("a", "App"));
            ThreadData.Pop("JournalMessageSystemType");
            var plain = JournalTransport.CreateJournalTransport(typeof(JournalOperatorLogin), new OperatorLoginFormat2("a", "App"));

            Assert.Equal(JournalMessageSystemType.IntersiteFormatted, marked.SystemType);
            Assert.Equal(JournalMessageSystemType.None, plain.SystemType);
        }

        [Fact]
        public void OnlyEventArgsMarkedAsPriorityNotificationsArePriority()
        {
            Assert.True(new ClientToClientArgs().IsPriority());
            Assert.False(new ClientArgBase().IsPriority());
        }
    }
}
