using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace CCUREIDBadge
{
    /// <summary>
    /// P/Invoke declarations and constants for the native barcode libraries BCDR32 and BCXL32, plus
    /// helpers that turn the symbology, caption and resolution codes into display names.
    /// </summary>
    internal sealed class modWasp
    {
        //--------------------------- imported functions

        [DllImport("BCDR32.DLL", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_DrawBarCode(int hdc, ref BARCODEINFO bc);
        /// <summary>
        /// The hdc is passed as a 32-bit int, so these declarations assume a 32-bit process.
        /// </summary>
        [DllImport("BCDR32.DLL", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_DrawBarCodeExample(int hdc);
        [DllImport("BCDR32.DLL", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_DrawPDF417(int hdc, ref BARCODEINFO bc, ref PDF417INFO pdfInfo);
        [DllImport("BCDR32.DLL", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_DrawMaxiCode(int hdc, ref BARCODEINFO bc, ref MAXICODEINFO maxiInfo);
        [DllImport("BCDR32.DLL", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_DrawDataMatrix(int hdc, ref BARCODEINFO bc, ref DATAMATRIXINFO dmtxInfo);
        [DllImport("BCDR32.DLL", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_DrawGrid(int hdc, int nDivisions, int crDot);


        /// <summary>
        /// The functions that write text take a StringBuilder buffer together with its allocated
        /// size, so the caller must pass a buffer with a capacity of nAllocSize.
        /// </summary>
        [DllImport("BCXL32.dll", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_StrErr(int nErrNum, StringBuilder sOutString, int nAllocSize);
        [DllImport("BCXL32.dll", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_FontTranslate(int nSymtype, string sHRA, int nCheckFlag, StringBuilder sOutString, int nAllocSize, ref int nReturnSize);
        [DllImport("BCXL32.dll", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Ansi)]
        public static extern int BC_FontGetFaceName(string sFontFacePrefix, int nSymtype, int nResType, int nCaption, StringBuilder sOutString, int nAllocSize, ref int nReturnSize);

        //-------------------------- constants

        public const short kRotate_Start = 0;
        public const short kRotate_0 = 0;
        public const short kRotate_90 = 1;
        public const short kRotate_180 = 2;
        public const short kRotate_270 = 3;
        public const short kRotate_Last = 3;

        /// <summary>
        /// The caption style values are bit flags and may be combined, for example Bold | Italic =
        /// 3.
        /// </summary>
        public const short kCapStyleNormal = 0;
        public const short kCapStyleBold = 1;
        public const short kCapStyleItalic = 2;
        public const short kCapStyleUnderline = 4;
        public const short kCapStyleStrikeout = 8;

        /// <summary>
        /// Off and Start share the value 0, and Last marks the top of the valid range.
        /// </summary>
        public const short kCapAlignStart = 0;
        public const short kCapAlignOff = 0;
        public const short kCapAlignBelowLeft = 1;
        public const short kCapAlignBelowCenter = 2;
        public const short kCapAlignBelowRight = 3;
        public const short kCapAlignAboveLeft = 4;
        public const short kCapAlignAboveCenter = 5;
        public const short kCapAlignAboveRight = 6;
        public const short kCapAlignLast = 6;

        public const short kUnitsText = 1;
        public const short kUnitsLoMetric = 2;
        public const short kUnitsHiMetric = 3;
        public const short kUnitsLoEnglish = 4;
        public const short kUnitsHiEnglish = 5;
        public const short kUnitsTwips = 6;

        /// <summary>
        /// The symbology codes from Start to Last run without gaps from 1 to 16. NormalText, at 22,
        /// lies outside that range.
        /// </summary>
        public const short kSymbologyStart = 1;
        public const short kSymbologyCode39Full = 1;
        public const short kSymbologyInter2of5 = 2;
        public const short kSymbologyCodabar = 3;
        public const short kSymbologyMSI = 4;
        public const short kSymbology93 = 5;
        public const short kSymbologyUPCA = 6;
        public const short kSymbologyUPCE = 7;
        public const short kSymbologyPostNet = 8;
        public const short kSymbologyEanJan8 = 9;
        public const short kSymbologyEanJan13 = 10;
        public const short kSymbology128 = 11;
        public const short kSymbologyCode39Standard = 12;
        public const short kSymbologyPDF417 = 13;
        public const short kSymbologyMaxiCode = 14;
        public const short kSymbologyDataMatrix = 15;
        public const short kSymbologyLOGMARS = 16;
        public const short kSymbologyLast = 16;
        public const short kSymbologyNormalText = 22;

        //-------------------------- Local Constants

        public const short kSymbologyUnknown = 999;

        //-------------------------- constants

        public const short kResTypeStart = 0;
        public const short kResTypeLow = 0;
        public const short kResTypeMed = 1;
        public const short kResTypeHigh = 2;
        public const short kResTypeLast = 2;
        public const short kResTypeUnused = 999;

        public const short kCapTypeStart = 0;
        public const short kCapTypeNone = 0;
        public const short kCapTypeBelow = 1;
        public const short kCapTypeLast = 1;

        //----------------------------------------------------
        //--------------------------- Structures

        public struct TEXTINFO
        {
            // this structure is for the optional caption labels
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string sText;  // text to be displayed
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string sFaceName; // true type face name
            public int nSize;       // point size of text
            public int nStyle;      // normal,bold,italic
            public int nAlignment;  // left,center,right
            public int lColor;    // color of text
        }

        public struct BARCODEINFO
        {
            /// <summary>
            /// This is an inline fixed buffer of 50 characters, so longer text is cut short when
            /// marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public string sBcHrText;  // human readable barcode
            public int nSymbology;  // type of barcode
            public int nUnits;      // units of measure for left,top,widths,heights
            public float fAutoHeight; // height in above units when bestfit == 0
            public float fLeft;      // left edge of barcode relative to hdc location
            public float fTop;       // top edge of barcode relative to hdc location
            public float fDrawnWidth; // ByRef width of drawn bounding box around all barcodes
            public float fDrawnHeight;// ByRef height of the drawn bounding box around all barcodes
            public float fBarWidth;   // horizontal width of the small bars/spaces when units<>kUnitsText
            public float fBarHeight;  // vertical height of the small bars/spaces when units<>kUnitsText
            public int nRatio;      // large bar/space ratio in 10ths  20=2:1 , 30=3:1
            public int nCheckSum;   // 0=all symbologies,   1=UPCA,EAN,2of5 ON
            public int nRotation;   // rotation of 0,90,180,270
            public int nMagPct;     // percent magnification for metric <> units
            public int crForeColor; // foreground color of symbol
            public int crBackColor; // background color of symbol

            public TEXTINFO caption;
        }

        public struct DATAMATRIXINFO
        {
            public int nDataLen;
        }

        public struct MAXICODEINFO
        {
            public int nMode;       // 2=numeric/alpha Zone 1,
            // 3=alphanumeric Zone 2,
            // 4=Alphanumeric Zone 3
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string sPostalCode;  // box 44 max 9 digits
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string sCountryCode;     // box 45
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string sClassOfService;  // box 46
            public int nDataLen;
        }

        public struct PDF417INFO
        {
            public int nCols; // 30 default max
            public int nRows; // 90 default max
            public int nErrLevel;   // 0-8  8=best
            /// <summary>
            /// The default bool marshalling is a 4-byte Win32 BOOL, which fits the 1 = enabled
            /// convention noted here.
            /// </summary>
            public bool bTruncate; // enables PDF417 truncate if = 1
            public int nDataLen;
        }

        /// <summary>
        /// Get human readable name from corresponding symbology constant
        /// </summary>
        /// <param name="nSym">Symbology ID, e.i. kSymbologyCode39Full</param>
        /// <returns>
        /// Corresponding symbology name, i.e. for above it is "Code 3 of 9"
        /// </returns>
        public static string fnb_kSymbologyStr(Int16 nSym)
        {
            string fnb_kSymbologyStr;
            switch (nSym)
            {
                case kSymbologyCode39Full:
                    fnb_kSymbologyStr = "Code 3 of 9";
                    break;
                case kSymbologyCode39Standard:
                    fnb_kSymbologyStr = "Code 3 of 9 Standard";
                    break;
                case kSymbologyInter2of5:
                    fnb_kSymbologyStr = "Interleaved 2 of 5";
                    break;
                case kSymbologyCodabar:
                    fnb_kSymbologyStr = "Codabar";
                    break;
                case kSymbologyMSI:
                    fnb_kSymbologyStr = "MSI";
                    break;
                case kSymbology93:
                    fnb_kSymbologyStr = "Code 93";
                    break;
                case kSymbologyPostNet:
                    fnb_kSymbologyStr = "PostNet";
                    break;
                case kSymbology128:
                    fnb_kSymbologyStr = "Code 128";
                    break;
                case kSymbologyUPCA:
                    fnb_kSymbologyStr = "UPC-A";
                    break;
                case kSymbologyUPCE:
                    fnb_kSymbologyStr = "UPC-E";
                    break;
                case kSymbologyEanJan8:
                    fnb_kSymbologyStr = "EAN/JAN 8";
                    break;
                case kSymbologyEanJan13:
                    fnb_kSymbologyStr = "EAN/JAN 13";
                    break;
                case kSymbologyPDF417:
                    fnb_kSymbologyStr = "PDF417";
                    break;
                case kSymbologyMaxiCode:
                    fnb_kSymbologyStr = "MaxiCode";
                    break;
                case kSymbologyDataMatrix:
                    fnb_kSymbologyStr = "Data Matrix";
                    break;
                case kSymbologyLOGMARS:
                    fnb_kSymbologyStr = "LOGMARS";
                    break;
                case kSymbologyNormalText:
                    fnb_kSymbologyStr = "Normal Text";
                    break;
                default:
                    MessageBox.Show("fnb_kSymbologyStr() SOFTWARE LOGIC ERROR; nSym=" + Convert.ToString(nSym) + " is unknown", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fnb_kSymbologyStr = "Unknown";
                    break;
            }
            return fnb_kSymbologyStr;
        }

        /// <summary>
        /// Get human readable caption type from corresponding symbology constant
        /// </summary>
        /// <param name="nCap">Caption type ID, e.i. kCapTypeNone</param>
        /// <returns>
        /// Corresponding captype name
        /// </returns>
        public static string fnb_kCapTypeStr(Int16 nCap)
        {
            string fnb_kCapTypeStr;
            switch (nCap)
            {
                case kCapTypeNone:
                    fnb_kCapTypeStr = "None";
                    break;
                case kCapTypeBelow:
                    fnb_kCapTypeStr = "Below";
                    break;
                default:
                    MessageBox.Show("fnb_kCapTypeStr() SOFTWARE LOGIC ERROR; nCap=" + Convert.ToString(nCap) + " is unknown", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fnb_kCapTypeStr = "Unknown";
                    break;
            }
            return fnb_kCapTypeStr;
        }

        /// <summary>
        /// Get human readable name from corresponding resolution constant
        /// </summary>
        /// <param name="nRes">Resolution ID, e.i. kResTypeLow</param>
        /// <returns>
        /// Corresponding resolution name
        /// </returns>
        public static string fnb_kResTypeStr(Int16 nRes)
        {
            string fnb_kResTypeStr;
            switch (nRes)
            {
                case kResTypeLow:
                    fnb_kResTypeStr = "Low";
                    break;
                case kResTypeMed:
                    fnb_kResTypeStr = "Medium";
                    break;
                case kResTypeHigh:
                    fnb_kResTypeStr = "High";
                    break;
                default:
                    MessageBox.Show("fnb_kResTypeStr() SOFTWARE LOGIC ERROR; nRes=" + Convert.ToString(nRes) + " is unknown", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    fnb_kResTypeStr = "Unknown";
                    break;
            }
            return fnb_kResTypeStr;
        }

    } // modWasp
}
