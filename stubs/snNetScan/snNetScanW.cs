// Stand-in for the ID scanner SDK's interop snNetScanW (scanner, image, ID data, barcode and
// magnetic stripe libraries), which is not here: it holds no licence, so InitLibrary refuses,
// no scanner is attached and no card data is read.
using snNetScan;

namespace snNetScanW
{
    public class SLibExClass
    {
        /// <summary>
        /// ScannerType and IsScannerValid are fixed at 0, while the SDK reports the type and
        /// validity of the attached scanner.
        /// </summary>
        public short ScannerType { get { return 0; } }
        public int IsScannerValid { get { return 0; } }
        /// <summary>
        /// Resolution, ScanHeight and ScanWidth are only stored, and no scan ever reads them; in
        /// the SDK they set how the next scan is taken.
        /// </summary>
        public short Resolution { get; set; }
        public int ScanHeight { get; set; }
        public int ScanWidth { get; set; }

        public int InitLibrary(string license)
        {
            return ScannerLicense.LICENSE_REFUSED;
        }

        public int ScanToFileEx(string fileName)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }
    }

    public interface CImage
    {
        int InitLibrary(string license);
    }

    public class CImageClass : CImage
    {
        public int InitLibrary(string license)
        {
            return ScannerLicense.LICENSE_REFUSED;
        }

        public int RotateImage(string fileName, int angle, int imageType, string outFileName)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }
    }

    /// <summary>
    /// The fields of the last processed card; empty, since no card is ever processed.
    /// </summary>
    public class CardFields
    {
        public string NameFirst { get { return string.Empty; } }
        public string NameMiddle { get { return string.Empty; } }
        public string NameLast { get { return string.Empty; } }
        public string license { get { return string.Empty; } }
        public string DateOfBirth { get { return string.Empty; } }
        public string ExpirationDate { get { return string.Empty; } }
        public string Address { get { return string.Empty; } }
        public string City { get { return string.Empty; } }
        public string Zip { get { return string.Empty; } }
        public string State { get { return string.Empty; } }
        public string Sex { get { return string.Empty; } }
        public string Class { get { return string.Empty; } }
        public string Restriction { get { return string.Empty; } }

        public int InitLibrary(string license)
        {
            return ScannerLicense.LICENSE_REFUSED;
        }
    }

    public class IdDataClass : CardFields
    {
        public string IssueDate { get { return string.Empty; } }
        public string NameSuffix { get { return string.Empty; } }
        public string Eyes { get { return string.Empty; } }
        public string Hair { get { return string.Empty; } }
        public string Height { get { return string.Empty; } }
        public string Weight { get { return string.Empty; } }

        /// <summary>
        /// RefreshData does nothing here, while in the SDK it copies the last processed card's data
        /// into these fields.
        /// </summary>
        public void RefreshData()
        {
        }

        public int AutoDetectState(string fileName)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }

        public int State2Id(string stateName)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }

        public int ProcState(string fileName, int stateId)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }
    }

    public class CBarCodeClass : CardFields
    {
        public string IssueDate { get { return string.Empty; } }
        public string NameSuffix { get { return string.Empty; } }

        public void RefreshData()
        {
        }

        public int GetRawData(out string rawData)
        {
            rawData = string.Empty;
            return ScannerLicense.NOT_INITIALIZED;
        }
    }

    public interface MagLib
    {
        string NameFirst { get; }
        string NameMiddle { get; }
        string NameLast { get; }
        string license { get; }
        string Issue { get; }
        string DateOfBirth { get; }
        string ExpirationDate { get; }
        string Address { get; }
        string City { get; }
        string Zip { get; }
        string State { get; }
        string Sex { get; }
        string Class { get; }
        string Restriction { get; }
        int InitLibrary(string license);
        int WasCardSweeped();
        int Process();
    }

    public class MagLibClass : CardFields, MagLib
    {
        public string Issue { get { return string.Empty; } }

        /// <summary>
        /// No stripe is ever read, so this never answers TMagStripeInfo.miRead.
        /// </summary>
        public int WasCardSweeped()
        {
            return ScannerLicense.NOT_INITIALIZED;
        }

        public int Process()
        {
            return ScannerLicense.NOT_INITIALIZED;
        }
    }
}
