using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using IniFileLib;

namespace SmartCardLib
{
    /// <summary>
    /// Base of every smart card encoder (a printer's encoder or a desktop reader): the card
    /// operations each device implements, the settings and status window they share, and the
    /// MIFARE helpers built on a device's own block reads and writes (sector keys, the MIFARE
    /// application directory (MAD) in sector 0, and the PIN block format).
    /// </summary>
    public abstract class SmartCard
    {
        /// <summary>The MAD sits in sector 0, blocks 1 and 2; block 3 of a sector is its trailer.</summary>
        public const int MAFARE_MAD_SECTOR = 0;
        public const int MAD_BLOCK1 = 1;
        public const int MAD_BLOCK2 = 2;
        public const int SECTOR_TRAILER = 3;

        /// <summary>Returned by the PIN block helpers: a PIN too long to encode, a block that holds none.</summary>
        public const int ERR_PIN_TOO_LONG = -1;
        public const int ERR_PIN_INVALID = -2;
        public const int ERR_MAD_INVALID_SECTOR = -3;

        // A PIN block: byte 0 the PIN's length in bytes, then the PIN, zeros up to byte 14, and
        // byte 15 the exclusive or of bytes 0 to 14.
        private const int PIN_BLOCK_LENGTH = 16;
        private const int PIN_MAX_LENGTH = PIN_BLOCK_LENGTH - 2;

        protected string _deviceName = "";
        protected string _port = "";
        protected string _baud = "";

        private readonly SmartCardInfo.DeviceTypes _type;
        private ResourceManager _resources;
        private Form _statusForm;
        private Label _statusLabel;
        private bool _infoPgmed;

        protected SmartCard(SmartCardInfo.DeviceTypes type)
        {
            _type = type;
        }

        /// <summary>The kind of device this encoder was made for.</summary>
        public SmartCardInfo.DeviceTypes Type
        {
            get { return _type; }
        }

        /// <summary>The library's strings in the user's language.</summary>
        public ResourceManager Resources
        {
            get
            {
                if (_resources == null)
                    _resources = new MiscRoutines().GetLanguageResource("SmartCardLib.Strings");
                return _resources;
            }
        }

        /// <summary>The template whose card is being encoded; set by the caller before the card is read.</summary>
        public SmartCardTemplateData TemplateData { get; set; }

        public abstract int OpenDevice(string deviceName, string port, string baud);

        public abstract int CloseDevice(bool ejectFlag, bool waitFlag);

        /// <summary>
        /// Closes the device where it must also move the card out; a device that moves no card has
        /// nothing more to do and reports success (0).
        /// </summary>
        public virtual int CloseDevice2Move(bool ejectFlag, bool waitFlag)
        {
            return 0;
        }

        public abstract int TestConnection(string deviceName, string port, string baud);

        public abstract string GetErrorString(int errNum);

        public abstract int ReadCardSerialNumber(ref string cardSerialNumber);

        public abstract int ReadAIDSfromMAD(byte[] readKey, byte[] data);

        public abstract int ProgramAIDToMAD(byte[] AID, int sector, byte[] readKey, byte[] writeKey);

        public abstract int ProgramSectorKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey);

        public abstract int ReadBlock(int sector, int block, byte[] readKey, int numFmtBits, ref byte[] data, ref int numNibbles, bool smartFrame, bool smartPIN);

        public abstract int WriteBlock(int sector, int block, byte[] writeKey, byte[] readKey, byte[] data, int numBits, bool smartFrame, bool smartPIN);

        public abstract string ReadFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] cardMasterKey, byte[] applicationMasterKey,
            byte[] applicationROKey, byte[] applicationROKeyNo, ref byte[] data);

        public abstract string WriteFile(PCSCUtils SCReader, byte[] AID, int fileNo, byte[] currentCMK, byte[] currentAPPMK,
            byte[] currentAPPVK, byte[] currentOCPSK, byte[] currentAPPVKNo, byte[] newCMK, byte[] newAPPMK, byte[] newAPPVK,
            byte[] newOCPSK, byte[] newAPPVKNo, ref byte[] data, bool formatCard, int formatLength = 0);

        public abstract void PrintPage(object sender, PrintPageEventArgs e);

        #region Status window

        /// <summary>Shows the status window with the string named key.</summary>
        protected void DisplayStatus(string key)
        {
            ShowStatus(Resources?.GetString(key) ?? key);
        }

        /// <summary>Shows the status window with the string named key, naming the sector.</summary>
        protected void DisplayStatus(string key, int sector)
        {
            string text = Resources?.GetString(key) ?? key;
            ShowStatus(text.Contains("{0}") ? string.Format(text, sector) : text + " " + sector);
        }

        /// <summary>Lets the status window repaint while the device works.</summary>
        protected void UpdateStatus()
        {
            if (_statusForm != null)
                Application.DoEvents();
        }

        /// <summary>Closes the status window.</summary>
        protected void CloseStatus()
        {
            if (_statusForm != null)
            {
                _statusForm.Close();
                _statusForm.Dispose();
                _statusForm = null;
            }
        }

        private void ShowStatus(string text)
        {
            if (_statusForm == null)
            {
                _statusForm = new Form();
                _statusForm.FormBorderStyle = FormBorderStyle.FixedDialog;
                _statusForm.ControlBox = false;
                _statusForm.ShowInTaskbar = false;
                _statusForm.StartPosition = FormStartPosition.CenterScreen;
                _statusForm.ClientSize = new Size(320, 60);
                _statusForm.Text = _deviceName;
                _statusLabel = new Label();
                _statusLabel.Dock = DockStyle.Fill;
                _statusLabel.TextAlign = ContentAlignment.MiddleCenter;
                _statusForm.Controls.Add(_statusLabel);
                _statusForm.Show();
            }
            _statusLabel.Text = text;
            Application.DoEvents();
        }

        #endregion

        #region MIFARE helpers

        /// <summary>
        /// Writes a sector's trailer: the new read key (key A), the access bytes and the new write
        /// key (key B).
        /// </summary>
        protected int WriteMifareKeys(int sector, byte[] readKey, byte[] writeKey, byte[] newReadKey, byte[] newWriteKey)
        {
            byte[] data = new byte[17];
            Array.Copy(newReadKey, 0, data, 0, 6);
            data[6] = 0x78;
            data[7] = 0x77;
            data[8] = 0x88;
            data[9] = 0xC1;
            Array.Copy(newWriteKey, 0, data, 10, 6);
            return WriteBlock(sector, SECTOR_TRAILER, writeKey, readKey, data, 0, false, false);
        }

        /// <summary>Reads the MAD's two blocks into data (at least 32 bytes).</summary>
        protected int ReadMifareAIDS(byte[] readKey, byte[] data)
        {
            byte[] data1 = new byte[17];
            byte[] data2 = new byte[17];
            int numNibbles = 0;
            int retVal = ReadBlock(MAFARE_MAD_SECTOR, MAD_BLOCK1, readKey, 0, ref data1, ref numNibbles, false, false);
            if (retVal == 0)
                retVal = ReadBlock(MAFARE_MAD_SECTOR, MAD_BLOCK2, readKey, 0, ref data2, ref numNibbles, false, false);
            if (retVal == 0)
            {
                Array.Copy(data1, 0, data, 0, 16);
                Array.Copy(data2, 0, data, 16, 16);
            }
            return retVal;
        }

        /// <summary>
        /// Enters the AID of a sector (1 to 15) in the MAD and writes the MAD back with its CRC.
        /// The card holder information AID (0x51 0x20) also becomes the MAD's info byte, once.
        /// </summary>
        protected int WriteMifareAIDS(byte[] AID, int sector, byte[] readKey, byte[] writeKey)
        {
            byte[] data1 = new byte[17];
            byte[] data2 = new byte[17];
            int numNibbles = 0;
            int retVal = ReadBlock(MAFARE_MAD_SECTOR, MAD_BLOCK1, readKey, 0, ref data1, ref numNibbles, false, false);
            if (retVal == 0)
                retVal = ReadBlock(MAFARE_MAD_SECTOR, MAD_BLOCK2, readKey, 0, ref data2, ref numNibbles, false, false);
            if (retVal != 0)
                return retVal;
            if (sector > 0 && sector < 8)
            {
                data1[sector * 2] = AID[0];
                data1[sector * 2 + 1] = AID[1];
            }
            else if (sector >= 8 && sector < 16)
            {
                data2[(sector - 8) * 2] = AID[0];
                data2[(sector - 8) * 2 + 1] = AID[1];
            }
            else
            {
                return ERR_MAD_INVALID_SECTOR;
            }
            if (AID[0] == 0x51 && AID[1] == 0x20 && !_infoPgmed)
            {
                data1[1] = (byte)sector;
                _infoPgmed = true;
            }
            data1[0] = 0;
            data1[0] = ComputeCRC(data1, data2);
            retVal = WriteBlock(MAFARE_MAD_SECTOR, MAD_BLOCK1, writeKey, readKey, data1, 0, false, false);
            if (retVal == 0 && sector > 7)
                retVal = WriteBlock(MAFARE_MAD_SECTOR, MAD_BLOCK2, writeKey, readKey, data2, 0, false, false);
            return retVal;
        }

        /// <summary>
        /// The MAD's CRC-8 (polynomial x^8+x^4+x^3+x^2+1, preset 0xC7) over block 1 after its CRC
        /// byte and all of block 2.
        /// </summary>
        public static byte ComputeCRC(byte[] block1, byte[] block2)
        {
            int crc = 0xC7;
            for (int i = 1; i < 32; i++)
            {
                crc ^= i < 16 ? block1[i] : block2[i - 16];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x80) != 0 ? ((crc << 1) ^ 0x1D) & 0xFF : (crc << 1) & 0xFF;
            }
            return (byte)crc;
        }

        /// <summary>Encodes numBytes bytes of a PIN into a 16 byte PIN block.</summary>
        public static int EncodePIN(byte[] data, int numBytes, ref byte[] encoded)
        {
            if (numBytes < 0 || numBytes > PIN_MAX_LENGTH || numBytes > data.Length)
                return ERR_PIN_TOO_LONG;
            byte[] block = new byte[Math.Max(PIN_BLOCK_LENGTH, encoded == null ? 0 : encoded.Length)];
            block[0] = (byte)numBytes;
            Array.Copy(data, 0, block, 1, numBytes);
            for (int i = 0; i < PIN_BLOCK_LENGTH - 1; i++)
                block[PIN_BLOCK_LENGTH - 1] ^= block[i];
            encoded = block;
            return 0;
        }

        /// <summary>
        /// Takes the PIN out of a 16 byte PIN block into pin; numBytes is set to its length in
        /// bytes. A block that is no PIN block gives ERR_PIN_INVALID.
        /// </summary>
        public static int DecodePIN(byte[] data, ref int numBytes, ref byte[] pin)
        {
            if (data == null || data.Length < PIN_BLOCK_LENGTH || data[0] > PIN_MAX_LENGTH)
                return ERR_PIN_INVALID;
            byte check = 0;
            for (int i = 0; i < PIN_BLOCK_LENGTH; i++)
                check ^= data[i];
            if (check != 0)
                return ERR_PIN_INVALID;
            numBytes = data[0];
            if (pin == null || pin.Length < numBytes)
                pin = new byte[numBytes];
            Array.Copy(data, 1, pin, 0, numBytes);
            return 0;
        }

        /// <summary>
        /// Packs a reader's reply of ASCII hex digits, two a byte, into bytes: "1A2B..." gives
        /// 0x1A, 0x2B, ... up to the length of either array.
        /// </summary>
        public static void ByteToHex(byte[] hexDigits, ref byte[] data)
        {
            int count = Math.Min(hexDigits.Length / 2, data.Length);
            for (int i = 0; i < count; i++)
                data[i] = (byte)((HexValue(hexDigits[2 * i]) << 4) | HexValue(hexDigits[2 * i + 1]));
        }

        private static int HexValue(byte digit)
        {
            char c = char.ToUpperInvariant((char)digit);
            return c >= '0' && c <= '9' ? c - '0' : c >= 'A' && c <= 'F' ? c - 'A' + 10 : 0;
        }

        /// <summary>The first numChars upper-case hex digits of the bytes: { 0x48, 0x01 } with 4 gives "4801".</summary>
        public static string HexToAscii(byte[] data, int numChars)
        {
            string hex = BitConverter.ToString(data).Replace("-", "");
            return hex.Length > numChars ? hex.Substring(0, numChars) : hex;
        }

        /// <summary>
        /// A card serial number read as a decimal number, in the form the program keeps it: eight
        /// lower-case hex digits, most significant first. Anything else is kept as it is.
        /// </summary>
        public static string ConvertCSN(string csn)
        {
            ulong value;
            if (ulong.TryParse(csn.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out value))
                return value.ToString(value > uint.MaxValue ? "x" : "x8");
            return csn;
        }

        #endregion
    }
}
