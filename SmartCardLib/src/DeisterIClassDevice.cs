/*
 * Implements the SmartCard device interface for the device type passed to its constructor, but
 * none of its overrides talk to any hardware. Every device and card operation returns 0 or an
 * empty string and leaves its ref arguments as the caller passed them. PrintPage cancels printing,
 * and GetErrorString maps every code to an empty string.
 */
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using IniFileLib;
using Fargo.PrinterSDK;
using System.Resources;

namespace SmartCardLib
{
    class DeisterIClassDevice : SmartCard
    {
        /// <summary>
        /// The device type is only forwarded to the SmartCard base constructor; this class keeps no
        /// state of its own.
        /// </summary>
        public DeisterIClassDevice(SmartCardInfo.DeviceTypes type)
            :base(type)
        {
        }

        public override int OpenDevice(string deviceName, string port, string baud)
        {
            return 0;
        }
        public override int CloseDevice(bool ejectFlag, bool waitFlag)
        {
            return 0;
        }
        public override int TestConnection(string deviceName, string port, string baud)
        {
            return 0;
        }

        /// <summary>
        /// cardSerialNumber is never assigned, so the caller keeps whatever string it passed in.
        /// </summary>
        public override int ReadCardSerialNumber(ref string cardSerialNumber)
        {
            return 0;
        }

        public override int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            return 0;
        }

        public override int ReadAIDSfromMAD(byte[] readKey, byte[] data)
        {
            return 0;
        }

        public override int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey)
        {
            return 0;
        }

        /// <summary>
        /// data and numNibbles are returned unchanged, whatever the sector, block or key.
        /// </summary>
        public override int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN)
        {
            return 0;
        }

        public override int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, int numBits, bool smartFrame, bool smartPIN)
        {
            return 0;
        }

        /// <summary>
        /// Returns an empty string without using SCReader, and the ref data buffer is left
        /// untouched.
        /// </summary>
        public override string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, byte[] applicationMasterKey, byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data)
        {
            return "";
        }
        public override string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo,
            byte[] currentCMK, byte[] currentAPPMK, byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo,
            byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK, byte[] newOCPSK, byte[] newAPPVKNo,
            ref byte[] data, bool formatCard, int formatLength=0)
        {
            return "";
        }

        /// <summary>
        /// Setting Cancel ends the PrintDocument job on the first page event, so nothing is drawn
        /// and no further pages are requested.
        /// </summary>
        public override void PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Cancel = true;
            e.HasMorePages = false;
        }

        /// <summary>
        /// errNum is copied but never examined, so every code, including 0, yields an empty string.
        /// </summary>
        public override string GetErrorString(int errNum)
        {
            string errString = "";

            int errorCode = errNum;
            errString = "";
            return errString;
        }
    }
}
