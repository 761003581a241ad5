/*
 * Runs the encoder move against a fake job whose every status poll reports alarm 4014, and checks
 * that the move throws to its caller with the card-not-detected message.
 */
using System;
using SDKsHelpS78Class;
using Xunit;
using ZMOTIFPRINTERLib;

namespace Devices.Tests
{
    /// <summary>
    /// The card printer's encoder move (062) when the card never reaches the encoder.
    /// </summary>
    public class ZebraEncoderFailureTests
    {
        /// <summary>A print job on a printer that detects no card.</summary>
        private class NoCardJob : Job
        {
            /// <summary>
            /// Set by Open and cleared by Close, so IsOpen tells the printer whether the job has
            /// been opened.
            /// </summary>
            private bool open;
            private readonly JobControl control = new JobControl();

            public bool IsOpen { get { return open; } }
            public JobControl JobControl { get { return control; } }
            public void GetPrinters(ConnectionTypeEnum connectionType, out object deviceList) { deviceList = new[] { "ZXP8" }; }
            public void Open(string deviceName) { open = true; }
            public void Close() { open = false; }
            public void SmartCardDataOnly(short copies, out int actionID) { actionID = 1; }
            public void JobCancel(int actionID) { }
            public void JobResume() { }

            public short GetJobStatus(int actionID, out string lockStatus, out string message, out string printerStatus, out int tagNo, out int printingStatus, out int printingPercentage, out string doorControl, out string frontActionStatus, out string rearActionStatus)
            {
                lockStatus = message = printerStatus = doorControl = frontActionStatus = rearActionStatus = "";
                tagNo = printingStatus = printingPercentage = 0;
                // Returned on every poll whatever the actionID; the other out values are all empty
                // or zero.
                return 4014;
            }
        }

        [Fact]
        public void CardNotAtTheEncoderIsReportedToTheCaller()
        {
            ZeBraS78Printer printer = new ZeBraS78Printer { job = new NoCardJob() };

            // The failure reaches the test as an exception from VerifyCardToEncoder, not as a
            // return value.
            InvalidOperationException e = Assert.Throws<InvalidOperationException>(() => printer.VerifyCardToEncoder(true));
            Assert.Equal("Card not detected error", e.Message);
        }
    }
}
