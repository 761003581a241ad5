/*
 * Holds a fingerprint reader's card and device settings, builds the two-word Wiegand bit pattern
 * for a card, and turns raw 8-bit grayscale image data into a Bitmap. LoadValues fills the fields
 * from the fingerprint, parameter and card-format settings objects. EncodeWiegand then reads the
 * card number, facility, site, card type and format type from those fields, writes m_wiegand, and
 * uses IsEven for every parity bit. Image data goes through CreateDib, which packs header, gray
 * palette and padded rows into one unmanaged block, and then ToBitmap, which finds the pixels with
 * GetPixelInfo and has GDI draw them into a new Bitmap. The SmartCard overrides do no device work,
 * and the protected helpers convert between byte buffers and strings one byte per character.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using IniFileLib;

namespace BiometricLib
{
    /// <summary>
    /// FingerPrint class.
    /// </summary>
    public class FingerPrint : SmartCard
    {
        #region Constant
        /// <summary>
        /// ManufactureType
        /// </summary>
        public enum ManufactureType
        {
            Bioscrypt = 1,
            /// <summary>
            /// Biocentric takes the value 2 because Bioscrypt starts at 1.
            /// </summary>
            Biocentric
        }
        #endregion

        #region fields
        // card value
        private int    m_cardNum;
        private int    m_facilityCode;
        private int    m_siteCode;
        private string m_cardName;
        private int    m_sensorType;
        private int    m_tokenType;
        private int    m_port;
        private int    m_device;
        private bool   m_displayPrint;
        private bool   m_centralStorage;
        private int    m_cardType;
        private bool   m_saveInReader;

        private string m_sitePassword = "";
        /// <summary>
        /// LoadValues sets this to 0 when the stored setting matches the localized automatic text,
        /// and otherwise to the parsed number.
        /// </summary>
        private int    m_baud = 57600;
        private string m_fileName = "";
        /// <summary>
        /// These defaults stand until LoadValues runs: two prints, and a format type of -1, which
        /// EncodeWiegand encodes with the 16-bit layout like any type other than 2.
        /// </summary>
        private int    _maxPrints = 2;
        private int    _fmtType = -1;

        /// <summary>
        /// Holds two 32-bit words of encoded data written by EncodeWiegand. Word 0 holds the low
        /// bits and the parity bits, and word 1 receives the bits that do not fit, which is zero in
        /// the 16-bit layout.
        /// </summary>
        protected uint[] m_wiegand = new uint[2];
        #endregion

        #region properties
        public string sitePassword
        {
            get { return m_sitePassword; }
        }
        public int cardNum
        {
            get { return m_cardNum; }
        }
        public string cardName
        {
            get { return m_cardName; }
        }
        /// <summary>
        /// facilityCode and siteCode are the only writable settings, so a caller can replace the
        /// values LoadValues read before calling EncodeWiegand.
        /// </summary>
        public int facilityCode
        {
            get { return m_facilityCode; }
            set { m_facilityCode = value; }
        }
        public int siteCode
        {
            get { return m_siteCode; }
            set { m_siteCode = value; }
        }
        public int sensorType
        {
            get { return m_sensorType; }
        }
        public int tokenType
        {
            get { return m_tokenType; }
        }
        public int cardType
        {
            get { return m_cardType; }
        }
        public int fmtType
        {
            get { return _fmtType; }
        }
        public int port
        {
            get { return m_port; }
        }
        public int device
        {
            get { return m_device; }
        }
        public int baud
        {
            get { return m_baud; }
        }
        public bool displayPrint
        {
            get { return m_displayPrint; }
        }
        public bool centralStorage
        {
            get { return m_centralStorage; }
        }
        public string fileName
        {
            get { return m_fileName; }
        }
        public int maxPrints
        {
            get { return _maxPrints; }
        }
        public bool saveInReader
        {
            get { return m_saveInReader; }
        }
        #endregion

        /// <summary>
        /// None of the SmartCard overrides that follow touch a device. VerifyDLL returns true,
        /// status methods report Successfull, string methods return an empty string, GetImage
        /// returns null, and the count methods return 0. num is set to 0, and every other ref
        /// argument is left unchanged.
        /// </summary>
        public override bool VerifyDLL()
        {
            return true;
        }

        public override RetStatus InitComm()
        {
            return RetStatus.Successfull;
        }   // InitComm

        public override RetStatus Capture(int finger, bool flag)
        {
            return RetStatus.Successfull;
        }   // Capture

        public override string GetCaptureQuality(ref string quality, ref string content)
        {
            return "";
        }   // GetCaptureQuality

        public override void Quit()
        {
        }   // Quit

        public override RetStatus SetTransportCode()
        {
            return RetStatus.Successfull;
        }   // SetTransportCode

        public override RetStatus GetDeviceInfo()
        {
            return RetStatus.Successfull;
        }   // GetDeviceInfo

        public override string GetLastError()
        {
            return "";
        }   // GetLastError

        public override RetStatus Accept(ArrayList fingers)
        {
            return RetStatus.Successfull;
        }   // Accept

        public override Bitmap GetImage(int cardNum, int index)
        {
            return null;
        }

        public override int GetSpecificIds(ArrayList idList, ArrayList indexList, int id, ref int num)
        {
            num = 0;
            return 0;
        }   // GetSpecificIds

        public override int GetAllIds(ArrayList idList, ArrayList indexList, int cardNum, ref int num)
        {
            num = 0;
            return 0;
        }   // GetAllIds

        public override RetStatus DeleteSpecificIds(ArrayList idList, ArrayList indexList, int index)
        {
            return RetStatus.Successfull;
        }   // DeleteSpecificIds

        public override RetStatus DeleteAllIds()
        {
            return RetStatus.Successfull;
        }   // DeleteAllIds

        public override RetStatus Verify(int cardNum, int finger)
        {
            return RetStatus.Successfull;
        }   // Verify

        public override string GetName(int cardNum, int finger)
        {
            return "";
        }   // GetName

        public override RetStatus IsCardPresent()
        {
            return RetStatus.Successfull;
        }   // IsCardPresent

        public override string GetCardInfo(ref int type)
        {
            return "";
        }   // GetCardInfo

        public override int GetCardTemplateInfo(ref string name, ref string cardNumber, ref string[] fingers)
        {
            return 0;
        }   // GetCardTemplateInfo

        public override RetStatus EraseCard()
        {
            return RetStatus.Successfull;
        }   // EraseCard

        public override RetStatus ProgramFinger(int finger)
        {
            return RetStatus.Successfull;
        }   // ProgramFinger

        public override RetStatus ProgramWiegand(int index)
        {
            return RetStatus.Successfull;
        }   // ProgramWiegand

        public override RetStatus SecureCard()
        {
            return RetStatus.Successfull;
        }   // SecureCard

        public override RetStatus InitWiegand()
        {
            return RetStatus.Successfull;
        }   // InitWiegand

        public override RetStatus Login()
        {
            return RetStatus.Successfull;
        }   // Login

        /// <summary>
        /// Packs the card, facility and site codes into m_wiegand using one of three bit layouts,
        /// chosen by fmtType and cardType, and then adds the parity bits. All inputs come from
        /// fields, so LoadValues or the setters must run first; before that every value is zero and
        /// fmtType is -1.
        /// </summary>
        public void EncodeWiegand()
        {
            uint card;

            card = (uint)m_cardNum;
            uint fac = (uint)m_facilityCode;
            uint site = (uint)m_siteCode;

            // Only format type 2 uses the wider layouts; every other value falls to the 16-bit
            // layout in the else branch.
            if (_fmtType == 2)
            {

                // Card type 2032 keeps a 16-bit card number. Its high 12 bits go to word 0 bits
                // 0-11, the site code's low 6 bits to bits 12-17, the facility code's low 10 bits
                // to bits 18-27, and the card's low 4 bits to word 1 bits 28-31.
                if (m_cardType == 2032)
                {
                    // clear upper 16 bits of card
                    card &= 0xffff;

                    // assign card to low part of wiegand (bits 1-19)
                    m_wiegand[0] = card >> 4;
                    m_wiegand[0] |= (fac << 18) & 0x0ffc0000;
                    m_wiegand[0] |= (site << 12) & 0x3f000;

                    // assign card to high part of wiegand (bits 20 - 31)
                    m_wiegand[1] = card << 28;
                    // Bit 31 is set when bits 13-27 hold an odd count of ones, so that group plus
                    // bit 31 totals even; bits 28-30 are still zero at this point.
                    if (!IsEven(m_wiegand[0] >> 13))
                    {
                        m_wiegand[0] |= 0x80000000;
                    }

                    // Word 1 bit 27 (0x8000000) is set when word 0 bits 0-17 and the card nibble
                    // in word 1 bits 28-31 together hold an even count, so that group plus bit 27
                    // totals odd.
                    if (IsEven(m_wiegand[0] & 0x3ffff) == IsEven((m_wiegand[1] >> 28) & 0x0F))
                    {
                        m_wiegand[1] |= 0x8000000;
                    }
                }
                else
                {
                    // clear upper 12 bits of card
                    card &= 0xfffff;

                    // low 32 bits
                    // bit 1 = odd parity is set later
                    m_wiegand[0] = card >> 2;
                    // Other format-2 cards keep 20 bits. Card bits 2-19 land in word 0 bits 0-17,
                    // the facility code's low 12 bits in bits 18-29, and card bits 0-1 in word 1
                    // bits 30-31.
                    m_wiegand[0] |= (fac << 18) & 0x3FFC0000;

                    // high 12 bits
                    m_wiegand[1] = card << 30;

                    // odd parity for bit 1 and bits 3 - 31
                    if (IsEven(m_wiegand[0] & 0x36DB6DB6) != IsEven(card & 3))
                    {
                        // The three parity steps must run in this order, because the next mask
                        // includes bit 30 set here and the last test reads word 1 bit 29 from the
                        // second step. Bit 30 is set when the masked word-0 bits and the card's
                        // two low bits hold an odd count, so the group with bit 30 totals even.
                        m_wiegand[0] |= 0x40000000;
                    }

                    // even parity for bit 2 and bits 32 - 59
                    if (IsEven(m_wiegand[0] & 0x6DB6DB6D) == IsEven(card & 2))
                    { 
                        // Set when the masked word-0 bits, which include bit 30 from the previous
                        // step, and card bit 1 hold an even count, so the group with word 1 bit 29
                        // totals odd.
                        m_wiegand[1] |= 0x20000000;
                    }

                    // even parity for bit 0 and bits 61 - 63
                    if (IsEven(m_wiegand[0] & 0x7FFFFFFF) == IsEven((m_wiegand[1] >> 29) & 7))
                    {
                        // Set when word 0 bits 0-30 and word 1 bits 29-31 hold an even count, so
                        // with bit 31 the total is odd. It covers both earlier parity bits, so it
                        // is computed last.
                        m_wiegand[0] |= 0x80000000;
                    }
                }
            }
            else
            {
                // clear upper 16 bits of card
                card = card & 0xffff;

                // low 32 bits
                // bit 0 = odd parity set later
                m_wiegand[0] = card << 7;
                // In the 16-bit layout the card fills word 0 bits 7-22 and the facility code
                // starts at bit 23. Clearing bit 31 keeps only the facility code's low 8 bits in
                // bits 23-30 and leaves room for the parity bit.
                m_wiegand[0] |= fac << 23;
                m_wiegand[0] &= 0x7fffffff;

                // high 4 bits
                m_wiegand[1] = 0x0;

                // fix low bit 6
                if (IsEven(card & 0xfff))
                {
                    // Bit 6 is set when the card's low 12 bits hold an even count, so those 12
                    // bits plus bit 6 total odd.
                    m_wiegand[0] |= 0x40;
                }

                // set bit 0
                if (!IsEven(m_wiegand[0] >> 19))
                {
                    // Bits 19-30 hold the card's top 4 bits and the facility code, and bit 31
                    // makes that group even. Example: card 5 with facility 10 gives 0x05000280.
                    // Card 5 has two ones, so bit 6 is set and the word becomes 0x050002C0. Bits
                    // 19-30 are 0xA0, which has two ones, so bit 31 stays clear and word 1 stays
                    // 0.
                    m_wiegand[0] |= 0x80000000;
                }
            }
        }   // EncodeWiegand
        // load any required values from initialization file for specific sensor types

        public bool LoadValues()
        {
            // Reads the reader settings, the user and card number, and the card format into the
            // fields used by EncodeWiegand and the properties. It returns true whenever it
            // completes, but an unparsable baud setting throws out of the method.
            ParamsDat paramclass = new ParamsDat();
            FingerprintInfo fpclass = new FingerprintInfo();
            CardFmtDat fmtclass;
            string settingText;
            MiscRoutines misc = new MiscRoutines();
            string libName = "BiometricLib.Strings";
            // The resource manager supplies the localized text that marks automatic baud
            // selection.
            System.Resources.ResourceManager res = misc.GetLanguageResource(libName);
            int pos;

            // load up fingerprint info class
            fpclass.Read();
            m_sensorType = fpclass.sensorType;
            m_tokenType = fpclass.tokenType;
            m_port = fpclass.port;
            m_device = fpclass.device;
            m_cardType = fpclass.cardFmt;
            m_displayPrint = fpclass.displayPrint;
            m_centralStorage = fpclass.centralStorage;
            m_saveInReader = fpclass.saveInReader;
            settingText = fpclass.baud;
            // A setting matching the localized automatic text stores 0. Any other text is parsed
            // by Convert.ToInt32, which throws on non-numeric text.
            if (settingText == res.GetString("bauto.Text"))
            {
                m_baud = 0;
            }
            else
            {
                m_baud = Convert.ToInt32(settingText);
            }
            if (m_centralStorage)
            {
                m_fileName = paramclass.fileName;
                // Builds the storage path from the parameter file name: the directory part after
                // the last backslash and the extension from the first dot are removed, then the
                // fingerprint directory and .dat are added. Example: C:\data\site1.cfg becomes
                // site1 and then directory + site1.dat. A backslash or dot at position 0 is kept
                // because the tests need pos > 0, and the directory is joined as is, so it must
                // end with its own separator.
                pos = m_fileName.LastIndexOf("\\");
                if (pos > 0)
                {
                    m_fileName = m_fileName.Substring(pos + 1);
                }
                pos = m_fileName.IndexOf(".");
                if (pos > 0)
                {
                    m_fileName = m_fileName.Substring(0, pos);
                }
                m_fileName = fpclass.directory + m_fileName + ".dat";
            }
            _maxPrints = fpclass.maxPrints;

            // load up param class
            m_sitePassword = paramclass.siteCode;
            m_cardName = paramclass.user;
            // An empty or non-numeric card number becomes 0 instead of throwing.
            settingText = paramclass.cardNum;
            try
            {
                m_cardNum = Convert.ToInt32(settingText);
            }
            catch
            {
                m_cardNum = 0;
            }

            // load up cardfmt class and get the format from it
            fmtclass = new CardFmtDat();
            // The facility and site codes are read for the loaded card type, with second argument
            // 1 and 2. The format type chooses EncodeWiegand's layout, so m_cardType must already
            // be loaded above.
            m_facilityCode = fmtclass.ReadData(m_cardType, 1);
            m_siteCode = fmtclass.ReadData(m_cardType, 2);
            _fmtType = fmtclass.FindCardType(m_cardType);

            return true;
        }   // LoadValues

        /// <summary>
        /// The CreateDib function creates a device-independent bitmap (DIB) in global memory from 8-bit gray scale image data.
        /// </summary>
        /// <param name="data">data image data</param>
        /// <param name="width">width image width in pixels</param>
        /// <param name="height">height image height in pixels</param>
        /// <returns>IntPtr</returns>
        public IntPtr CreateDib(IntPtr data, int width, int height)
        {
            int origWidth;
            BITMAPINFOHEADER bi;
            byte[] rgb;
            int imageSize;
            int biSize;
            int palette;
            int pixelInfoSize;
            int w;
            int h;
            byte[] paddedPixels;
            byte[] sourcePixels;
            byte val;
            int infoSize;
            IntPtr bmi;
            int bmiOffset;
            int i;

            // The real row length is kept because the source buffer is read with this width, while
            // the DIB uses the padded width.
            origWidth = width;   // save off real width

            // Rows are padded to a multiple of 4 bytes. Example: width 250 gives (254 / 4) * 4 =
            // 252, so each row gains two zero bytes; a width already divisible by 4 is unchanged.
            if ((width % 4) != 0)
            {
                // width of image passed to dib must be evenly divisible by 4
                width = ((width + 4) / 4) * 4;
            }
            bi = new BITMAPINFOHEADER();
            rgb = new byte[1024];
            // Both buffers hold the padded size, but only origWidth * height bytes are copied from
            // data, so data must hold at least that many bytes.
            paddedPixels = new byte[width * height];
            sourcePixels = new byte[width * height];
            val = 0;

            infoSize = Marshal.SizeOf(bi);
            // The header describes an uncompressed 8-bit image, and biClrUsed 0 implies a full
            // 256-entry palette. A positive height tells GDI that the first row in memory is the
            // bottom line of the image.
            bi.biSize = infoSize;
            bi.biWidth = width;
            bi.biHeight = height;
            bi.biPlanes = 1;
            bi.biBitCount = 8;
            bi.biCompression = 0;
            bi.biSizeImage = width * height;
            bi.biXPelsPerMeter = 0;
            bi.biYPelsPerMeter = 0;
            bi.biClrUsed = 0;
            bi.biClrImportant = 0;

            // One RGBQUAD is 4 bytes, so the palette takes 4 * 256 = 1024 bytes, the size of rgb.
            pixelInfoSize = (Marshal.SizeOf(val) * 4) * 256;

            // fill in the palette (gray scale)
            i = 0;
            // Entry n holds blue, green and red all equal to n, so each pixel byte shows as that
            // gray level.
            for (w = 0; w < 256; w++)
            {
                rgb[i++] = Convert.ToByte(w);  // blue
                rgb[i++] = Convert.ToByte(w);  // green
                rgb[i++] = Convert.ToByte(w);  // red
                i++;                           // rgb quad reserved 
            }

            // copy the data to dotnet structures
            imageSize = Marshal.SizeOf(val) * (width * height);
            Marshal.Copy(data, sourcePixels, 0, Marshal.SizeOf(val) * (origWidth * height));

            // fill the array with the proper values
            i = 0;
            // i advances only for real pixels, so padding columns get zero and each source row
            // starts right after the previous one.
            for (h = 0; h < height; h++)
            {
                for (w = 0; w < width; w++)
                {
                    if (w < origWidth)
                    {
                        paddedPixels[(h * width) + w] = sourcePixels[i++];
                    }
                    else
                    {
                        // fill rest of row with zero
                        paddedPixels[(h * width) + w] = 0;
                    }
                }
            }

            biSize = Marshal.SizeOf(bi);

            // allocate a buffer for the BITMAPINFO 
            bmi = Marshal.AllocHGlobal(biSize + pixelInfoSize + imageSize);

            // copy the BITMAPINFOHEADER
            Marshal.StructureToPtr(bi, bmi, true);
            bmiOffset = (int)bmi;

            // copy the RGBQUADS making sure to preserve stride requirements
            Marshal.Copy(rgb, 0, new IntPtr(bmiOffset + biSize), pixelInfoSize);

            // copy the data making sure to preserve stride requirements
            palette = (bmiOffset + biSize + pixelInfoSize);
            // The pixel data starts right after the palette, the same offset that GetPixelInfo
            // computes back from the header.
            Marshal.Copy(paddedPixels, 0, new IntPtr(palette), imageSize);

            return bmi;
        }   // CreateDib

        /// <summary>
        /// The ToBitmap function returns a Bitmap object
        /// </summary>
        /// <param name="dib">dib IntPtr IntPtr for handler</param>
        /// <returns>Bitmap bitmap object</returns>
        public Bitmap ToBitmap(IntPtr dib)
        {
            int width = 0;
            int height = 0;
            IntPtr pixels;
            Bitmap bmp;
            Graphics gr;
            IntPtr hdc;

            // Locks the block to get a pointer, finds the pixel bits after the header and palette,
            // and has GDI draw every row into a new Bitmap of the same size through the Bitmap's
            // device context. The final 0 argument means the palette holds RGB values. The dib
            // block itself is only unlocked, not freed.
            IntPtr dibPtr = GlobalLock(dib);
            pixels = GetPixelInfo(dibPtr, ref width, ref height);
            bmp = new Bitmap(width, height);
            gr = Graphics.FromImage(bmp);
            hdc = gr.GetHdc();
            SetDIBitsToDevice(hdc, 0, 0, width, height, 0, 0, 0, height, pixels, dibPtr, 0);
            gr.ReleaseHdc(hdc);
            GlobalUnlock(dib);

            return bmp;
        }

        /// <summary>
        /// GetPixelInfo
        /// </summary>
        /// <param name="pBmInf">bmInf</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <returns>IntPtr</returns>
        private IntPtr GetPixelInfo(IntPtr pBmInf, ref int width, ref int height)
        {
            BITMAPINFOHEADER bmInfo = new BITMAPINFOHEADER();
            int clrUsed;

            // Fills the existing header object from the pointer; the width and height go back
            // through the ref parameters.
            Marshal.PtrToStructure(pBmInf, bmInfo);
            width = bmInfo.biWidth;
            height = bmInfo.biHeight;

            if (bmInfo.biSizeImage == 0)
            {
                // Rows are rounded up to 32 bits. Example: width 250 at 8 bits gives (2000 + 31) &
                // ~31 = 2016 bits, which is 252 bytes per row, times the height.
                bmInfo.biSizeImage = ((((bmInfo.biWidth * bmInfo.biBitCount) + 31) & ~31) >> 3) * bmInfo.biHeight;
            }

            clrUsed = bmInfo.biClrUsed;
            // With no explicit palette count, a depth of 8 bits or less implies 1 << biBitCount
            // entries, which is 256 for CreateDib's images.
            if ((clrUsed == 0) && (bmInfo.biBitCount <= 8))
            {
               clrUsed = 1 << bmInfo.biBitCount;
            }

            // The pixel address is the header address + biSize + 4 bytes per palette entry; for
            // CreateDib's block that is 40 + 1024 bytes in.
            clrUsed = (clrUsed * 4) + bmInfo.biSize + (int)pBmInf;

            return new IntPtr(clrUsed);
        }   // GetPixelInfo

        /// <summary>
        /// MsgToString convert byte to string
        /// </summary>
        protected string MsgToString(IntPtr msg, int len)
        {
            byte[] msgA;
            char[] ch;
            int i;

            // Copies len bytes and forces the last one to 0, so len must be at least 1. Each byte
            // maps to the char with the same code, and the chars after the first 0 stay '\0', so
            // the string is always len characters long with trailing nulls.
            msgA = new byte[len];
            ch = new char[len];

            Marshal.Copy(msg, msgA, 0, len);
            msgA[len - 1] = 0;
            for (i = 0; i < len; i++)
            {
                ch[i] = Convert.ToChar(msgA[i]);
                if (msgA[i] == 0) 
                {
                    break;
                }
            }

            return new string(ch);
        }   // end of MsgToString

        /// <summary>
        /// MsgToString convert byte to string
        /// </summary>
        protected string MsgToString(byte[] msg)
        {
            int upper;
            char[] ch;
            int i;

            // ch is one longer than msg, and the loop copies indices 0 to upper - 1, stopping
            // after the first 0 byte. Unfilled slots stay '\0', so the result has msg.Length + 1
            // characters, and an empty array gives a single '\0'.
            upper = msg.GetUpperBound(0);
            ch = new char[upper + 2];
            ch[upper + 1] = '\0';
            for (i = 0; i < upper; i++)
            {
                ch[i] = Convert.ToChar(msg[i]);
                if (msg[i] == 0)
                {
                    break;
                }
            }

            return new string(ch);
        }   // end of MsgToString

        /// <summary>
        /// StringToMsg 
        /// </summary>
        /// <param name="str">str string</param>
        /// <param name="msg">msg byte array</param>
        protected void StringToMsg(string str, ref byte[] msg)
        {
            int len;
            int i;

            // Writes one byte per character with no terminator and leaves the rest of msg as it
            // was. msg must be at least str.Length long, and a character above 255 makes
            // Convert.ToByte throw.
            len = str.Length;

            for (i = 0; i < len; i++)
            {
                msg[i] = Convert.ToByte(str[i]);
            }
        }

        [DllImport("kernel32.dll", ExactSpelling = true)]
        public static extern IntPtr GlobalLock(IntPtr handle);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        public static extern bool GlobalUnlock(IntPtr handle);

        [DllImport("kernel32.dll", ExactSpelling = true)]
        public static extern IntPtr GlobalFree(IntPtr handle);

        [DllImport("gdi32.dll", ExactSpelling = true)]
        private static extern int SetDIBitsToDevice(IntPtr hdc, int xdst, int ydst, int width, int height,
                                                    int xsrc, int ysrc, int start, int lines, IntPtr bitsptr, IntPtr bmiptr, int color);

        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        private struct RGBQUAD
        {
            public byte rgbBlue;
            public byte rgbGreen;
            public byte rgbRed;
            public byte rgbReserved;
        }

        /// <summary>
        /// Being a class lets Marshal.PtrToStructure fill the instance passed in GetPixelInfo. The
        /// sequential layout totals 40 bytes, the size written to biSize.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        private class BITMAPINFOHEADER
        {
            public int biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public int biCompression;
            public int biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public int biClrUsed;
            public int biClrImportant;
        }

        /// <summary>
        /// Returns true when data has an even number of set bits, flipping the result for each one
        /// while shifting right. Example: 0b1011 has three ones, so the result is false; 0 gives
        /// true.
        /// </summary>
        protected bool IsEven(UInt32 data)
        {
            bool result = true;
            UInt32 dt;

            dt = data;
            while (dt != 0)
            {
                if ((dt & 0x1) == 1)
                {
                    result = !result;
                }
                dt = dt >> 1;
            }

            return result;
        }   // IsEven 

    }   // class
}   // namespace
