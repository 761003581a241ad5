// Stand-in for the ID scanner SDK's extended interop snNetScanWex, which is not here: it holds no
// licence and no scanner is attached, so nothing is scanned and no image or card data is there.
using snNetScan;

namespace snNetScanWex
{
    public class SLibExClass
    {
        /// <summary>
        /// DefaultScanner and Duplex are only stored, and no scan uses them, while in the SDK they
        /// pick the scanner and the duplex mode.
        /// </summary>
        public short DefaultScanner { get; set; }
        public short Duplex { get; set; }

        /// <summary>
        /// Answers 0 without releasing anything, because this class never loads a library.
        /// </summary>
        public int UnInit()
        {
            return 0;
        }

        public int ScanToFileExBack(string fileName)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }
    }

    public interface CImage
    {
        int GetImageBufferData(string format, out string buffer);
    }

    public class CImageClass : CImage
    {
        public int GetImageBufferData(string format, out string buffer)
        {
            buffer = string.Empty;
            return ScannerLicense.NOT_INITIALIZED;
        }

        public int GetImageBufferDataBack(string format, out string buffer)
        {
            buffer = string.Empty;
            return ScannerLicense.NOT_INITIALIZED;
        }

        public int SetMainImage(int image)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }
    }

    public class IdDataClass
    {
        public string IdCountry { get { return string.Empty; } }
        public string DateOfBirth4 { get { return string.Empty; } }
        public string ExpirationDate4 { get { return string.Empty; } }
        public string IssueDate4 { get { return string.Empty; } }
        public string CountryShort { get { return string.Empty; } }

        public int RegionSet(int region)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }

        public void ResetIDFields()
        {
        }

        public int DetectProcessDuplexEX(string frontFile, string backFile, int stateId, ref int scanSide, ref int frontAngle, ref int backAngle, short dataFormat)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }

        public int GetFaceImageBuffer(string fileName, out string buffer, string format, int stateId)
        {
            buffer = string.Empty;
            return ScannerLicense.NOT_INITIALIZED;
        }

        public int GetSignatureImageBuffer(string fileName, out string buffer, string format, int stateId)
        {
            buffer = string.Empty;
            return ScannerLicense.NOT_INITIALIZED;
        }
    }

    public interface CBarCode
    {
        int Using4DigitsYearFormat { get; set; }
        string Eyes { get; }
        string Hair { get; }
        string Height { get; }
        string Weight { get; }
    }

    /// <summary>
    /// The barcode's extra fields; empty, since no barcode is ever read.
    /// </summary>
    public class CBarCodeClass : CBarCode
    {
        /// <summary>
        /// Only stored here, since no barcode is read; in the SDK it sets how many digits the years
        /// of the read dates have.
        /// </summary>
        public int Using4DigitsYearFormat { get; set; }
        public string Eyes { get { return string.Empty; } }
        public string Hair { get { return string.Empty; } }
        public string Height { get { return string.Empty; } }
        public string Weight { get { return string.Empty; } }
    }

    public interface MagLib
    {
        int UnInit();
    }

    public class MagLibClass : MagLib
    {
        public int UnInit()
        {
            return 0;
        }
    }
}
