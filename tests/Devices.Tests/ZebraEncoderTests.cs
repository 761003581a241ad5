/*
 * Scripts the printer job's status answers one poll at a time and checks what the encoder moves do
 * with them. The tests cover which listed printer VerifyCardToEncoder opens and how it sets the
 * card type, and that RejectCard resumes, closes and drops the job. They also check which answer
 * ends AtSmartCardStation's wait, and with what status and alarm. ScriptedJob records every call
 * the printer makes, so each test can assert on its arguments.
 */
using System;
using System.Collections.Generic;
using SDKsHelpS78Class;
using Xunit;
using ZMOTIFPRINTERLib;

namespace Devices.Tests
{
    /// <summary>
    /// The card printer's encoder moves (062): which printer the job opens, how it is set up, and
    /// how the polled job status decides whether the card reached the encoder.
    /// </summary>
    public class ZebraEncoderTests
    {
        /// <summary>A print job whose status answers are given by the test, one per poll.</summary>
        private class ScriptedJob : Job
        {
            public bool open;
            public string opened;
            public bool listed, resumed, closed;
            public readonly List<int> polledIds = new List<int>();
            public int cancelledId = -1;
            /// <summary>
            /// Answers are functions rather than values, so one of them can throw when its poll
            /// dequeues it; this is how the failing-poll case is staged.
            /// </summary>
            public readonly Queue<Func<Tuple<short, string, string, string>>> answers = new Queue<Func<Tuple<short, string, string, string>>>();
            private readonly JobControl control = new JobControl();

            public bool IsOpen { get { return open; } }
            public JobControl JobControl { get { return control; } }
            public void GetPrinters(ConnectionTypeEnum connectionType, out object deviceList) { listed = true; deviceList = new[] { "ZXP8 front", "ZXP7 back" }; }
            public void Open(string deviceName) { opened = deviceName; open = true; }
            public void Close() { closed = true; open = false; }
            public void SmartCardDataOnly(short copies, out int actionID) { actionID = 41; }
            public void JobCancel(int actionID) { cancelledId = actionID; }
            public void JobResume() { resumed = true; }

            public short GetJobStatus(int actionID, out string lockStatus, out string message, out string printerStatus, out int tagNo, out int printingStatus, out int printingPercentage, out string doorControl, out string frontActionStatus, out string rearActionStatus)
            {
                polledIds.Add(actionID);
                // One answer is used up per poll, so a test must enqueue one for every poll it
                // expects, since Queue.Dequeue throws on an empty queue.
                Tuple<short, string, string, string> a = answers.Dequeue()();
                lockStatus = printerStatus = doorControl = "";
                tagNo = printingStatus = printingPercentage = 0;
                message = a.Item2;
                frontActionStatus = a.Item3;
                rearActionStatus = a.Item4;
                return a.Item1;
            }

            public void Answer(short alarm, string message, string front = "", string rear = "")
            {
                answers.Enqueue(() => Tuple.Create(alarm, message, front, rear));
            }
        }

        [Fact]
        public void VerifyOpensThePrinterOfTheModelAndRejectClosesIt()
        {
            ScriptedJob job = new ScriptedJob();
            // The rear side reports at_station, with no message and no alarm.
            job.Answer(0, "", "", "at_station");
            ZeBraS78Printer printer = new ZeBraS78Printer { job = job };
            printer.VerifyCardToEncoder(true);
            // With true the first listed device is opened; with false, below, the second.
            Assert.Equal("ZXP8 front", job.opened);
            Assert.Equal("Custom 1", job.JobControl.CardType);
            // The card is followed by the id of the smart-card job just sent.
            Assert.Equal(new[] { 41 }, job.polledIds);

            ScriptedJob other = new ScriptedJob();
            other.Answer(0, "at_station");
            printer.job = other;
            printer.VerifyCardToEncoder(false);
            Assert.Equal("ZXP7 back", other.opened);
            Assert.Null(other.JobControl.CardType);

            // An open job is left as it is.
            other.listed = false;
            // The job is still open from the previous call, so the printer list is not asked for
            // again.
            printer.VerifyCardToEncoder(false);
            Assert.False(other.listed);

            printer.RejectCard();
            Assert.True(other.resumed && other.closed);
            // RejectCard both resumes and closes the job and clears the printer's reference to it.
            Assert.Null(printer.job);
        }

        [Fact]
        public void TheStationWaitEndsOnTheFirstDecidingStatus()
        {
            ZeBraS78Printer printer = new ZeBraS78Printer();
            string status;
            short alarm;

            // Nothing decided yet: polled again a second later.
            ScriptedJob job = new ScriptedJob();
            job.Answer(0, "printing");
            job.Answer(0, "", "at_station");
            // A ref argument must be a variable of exactly the parameter's type, so the
            // ScriptedJob is held in a Job variable; the same j is reused across the calls below.
            Job j = job;
            Assert.True(printer.AtSmartCardStation(ref j, 7, out status, out alarm));
            Assert.Equal(new[] { 7, 7 }, job.polledIds);
            Assert.Equal("", status);

            // An error message wins over a side already at the station.
            job.Answer(0, "encoder error", "at_station");
            Assert.False(printer.AtSmartCardStation(ref j, 7, out status, out alarm));
            Assert.Equal("encoder error", status);

            // Alarm 4014 gets the card-not-detected text, while another alarm such as 3002 gets a
            // generic text carrying its code; the alarm itself comes back through the out
            // parameter.
            job.Answer(4014, "");
            Assert.False(printer.AtSmartCardStation(ref j, 7, out status, out alarm));
            Assert.Equal("Card not detected error", status);
            Assert.Equal(4014, alarm);

            job.Answer(3002, "");
            Assert.False(printer.AtSmartCardStation(ref j, 7, out status, out alarm));
            Assert.Equal("Error code = 3002", status);

            // A failing poll cancels the job and reports why.
            job.answers.Enqueue(() => { throw new InvalidOperationException("printer gone"); });
            Assert.False(printer.AtSmartCardStation(ref j, 7, out status, out alarm));
            // The cancel uses the id the wait was polling with, 7.
            Assert.Equal(7, job.cancelledId);
            Assert.Equal("printer gone", status);
        }
    }
}
