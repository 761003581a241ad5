// Stand-in for the ID scanner SDK's passport (MRZ) libraries in snNetScanW and snNetScanWex, which
// are not here: they hold no licence, so Init refuses, no passport is processed and no field or
// face image is there.
using snNetScan;

namespace snNetScanW
{
    public class CPassportClass
    {
        public string NameFirst { get { return string.Empty; } }
        public string NameMiddle { get { return string.Empty; } }
        public string NameLast { get { return string.Empty; } }
        public string PassportNumber { get { return string.Empty; } }
        public string PersonalNumber { get { return string.Empty; } }
        public string country { get { return string.Empty; } }
        public string Sex { get { return string.Empty; } }
        public string Nationality { get { return string.Empty; } }

        public int Init(string license)
        {
            return ScannerLicense.LICENSE_REFUSED;
        }

        public int Process(string fileName)
        {
            return ScannerLicense.NOT_INITIALIZED;
        }
    }
}

namespace snNetScanWex
{
    public class CPassportClass
    {
        public string DateOfBirth4 { get { return string.Empty; } }
        public string ExpirationDate4 { get { return string.Empty; } }
        public string IssueDate4 { get { return string.Empty; } }
        public string End_POB { get { return string.Empty; } }

        public int GetFaceImageBuffer(string fileName, out string buffer, string format)
        {
            buffer = string.Empty;
            return ScannerLicense.NOT_INITIALIZED;
        }
    }
}
