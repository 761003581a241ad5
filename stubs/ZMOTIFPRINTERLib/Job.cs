// Stand-in for the card printer SDK's COM interop ZMOTIFPRINTERLib (Job, JobClass and the job
// settings), a device that is not here: it finds no printer, so a job cannot be opened and every
// call that needs the printer throws as the COM server does when none answers.
using System.Runtime.InteropServices;

namespace ZMOTIFPRINTERLib
{
    public enum ConnectionTypeEnum { PT_ALLCONNECTION }

    public enum FeederSourceEnum { FEEDER_PLATEN }

    public enum DestinationTypeEnum { DT_TEMPORAY }

    public enum SideEnum { BOTH }

    public enum SmartCardTypeEnum { Smart_Card_HST_Wiper }

    public class JobControl
    {
        public FeederSourceEnum FeederSource { get; set; }
        public DestinationTypeEnum Destination { get; set; }
        public string CardType { get; set; }

        public void SmartCardConfiguration(SideEnum side, SmartCardTypeEnum type, bool enable)
        {
        }
    }

    public interface Job
    {
        bool IsOpen { get; }
        JobControl JobControl { get; }
        void GetPrinters(ConnectionTypeEnum connectionType, out object deviceList);
        void Open(string deviceName);
        void Close();
        void SmartCardDataOnly(short copies, out int actionID);
        short GetJobStatus(int actionID, out string lockStatus, out string message, out string printerStatus, out int tagNo, out int printingStatus, out int printingPercentage, out string doorControl, out string frontActionStatus, out string rearActionStatus);
        void JobCancel(int actionID);
        void JobResume();
    }

    public class JobClass : Job
    {
        private readonly JobControl jobControl = new JobControl();

        public bool IsOpen { get { return false; } }

        public JobControl JobControl { get { return jobControl; } }

        /// <summary>
        /// Always gives an empty list, while the SDK lists the card printers it finds over the
        /// given connection type.
        /// </summary>
        public void GetPrinters(ConnectionTypeEnum connectionType, out object deviceList)
        {
            deviceList = new string[0];
        }

        public void Open(string deviceName)
        {
            throw NoPrinter();
        }

        /// <summary>
        /// Close does nothing here, since Open never succeeds and no connection is ever made.
        /// </summary>
        public void Close()
        {
        }

        public void SmartCardDataOnly(short copies, out int actionID)
        {
            throw NoPrinter();
        }

        public short GetJobStatus(int actionID, out string lockStatus, out string message, out string printerStatus, out int tagNo, out int printingStatus, out int printingPercentage, out string doorControl, out string frontActionStatus, out string rearActionStatus)
        {
            throw NoPrinter();
        }

        public void JobCancel(int actionID)
        {
            throw NoPrinter();
        }

        public void JobResume()
        {
            throw NoPrinter();
        }

        private static COMException NoPrinter()
        {
            return new COMException("No card printer is connected.");
        }
    }
}
