using System;
using CIDScanDriverLicenseLib;
using CIDScanLib;
using CIDScanPassportLib;
using CIDScanShell900DXLib;

namespace CIDScanCommonLib
{
    /// <summary>
    /// The one entry the client screens use for the ID scanner: it checks that the scanner SDK can
    /// be used, and reads a card with the library for its kind (a driver licence single-pass, or
    /// duplex on a Shell 900DX; a passport by its MRZ). Request 1 and 3 read a driver licence,
    /// 2 and 4 a passport (1 and 2 for the person editor, 3 and 4 for the quick searches; the
    /// libraries keep that code). The answer is the mapping XML, or a status: "0" nothing read
    /// and no fault, "1" no card data, "2" no field mapping, "3" SDK fault, "4" no scanner.
    /// </summary>
    public class CIDScanCommon
    {
        // InitLibrary's answer that the libraries take as usable (as a negative code)
        private const int AcceptedInitCode = -13;

        /// <summary>
        /// The face image of the last card read, as the library gave it.
        /// </summary>
        public string Portrait { get; private set; }

        /// <summary>
        /// The signature image of the last card read, as the library gave it.
        /// </summary>
        public string Signature { get; private set; }

        /// <summary>
        /// True when the scanner SDK is there and accepts its licence.
        /// </summary>
        public bool bIsIDScannerSDKInstalled()
        {
            try
            {
                int code = new snNetScanW.SLibExClass().InitLibrary(CSSNCore.license);
                return code >= 0 || code == AcceptedInitCode;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads one card for the request and answers its mapping XML or a status code.
        /// </summary>
        public string GetXMLString(int requestType)
        {
            Portrait = null;
            Signature = null;
            snNetScanW.SLibExClass scanLib;
            snNetScanWex.SLibExClass scanLibEx;
            try
            {
                scanLib = new snNetScanW.SLibExClass();
                scanLibEx = new snNetScanWex.SLibExClass();
            }
            catch (Exception)
            {
                return StatusOf(3);
            }

            bool valid;
            int error;
            string xml;
            if (requestType == 2 || requestType == 4)
            {
                CIDScanPassport passport = new CIDScanPassport(requestType, scanLib, scanLibEx);
                valid = passport.bIsValidPassportInformation;
                error = (int)passport.IDSCANERROR_Value;
                xml = passport.GetXMLString();
                Portrait = passport.Pottrait;
                Signature = passport.Signature;
            }
            else if (IsDuplexScanner(scanLib))
            {
                CIDScanShell900DX licence = new CIDScanShell900DX(requestType, string.Empty, string.Empty, string.Empty, true, scanLib, scanLibEx);
                valid = licence.bIsValidLicenseInformation;
                error = (int)licence.IDSCANERROR_Value;
                xml = licence.GetXMLString();
                Portrait = licence.Portrait;
                Signature = licence.Signature;
            }
            else
            {
                CIDScanDriverLicense licence = new CIDScanDriverLicense(requestType, string.Empty, string.Empty, string.Empty, true, scanLib, scanLibEx);
                valid = licence.bIsValidLicenseInformation;
                error = (int)licence.IDSCANERROR_Value;
                xml = licence.GetXMLString();
                Portrait = licence.Portrait;
                Signature = licence.Signature;
            }

            if (!valid)
            {
                return StatusOf(error);
            }
            return string.IsNullOrEmpty(xml) ? "0" : xml;
        }

        private static bool IsDuplexScanner(snNetScanW.SLibExClass scanLib)
        {
            string name = CSSNConstants.GetScannerNameByType(scanLib.ScannerType);
            return name != null && name.IndexOf("900DX", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        // the libraries' IDSCANERROR, in their common order: licence and information faults mean
        // no card data, then the mapping file, the SDK and the scanner
        private static string StatusOf(int error)
        {
            switch (error)
            {
                case 2:
                    return "2";
                case 3:
                    return "3";
                case 4:
                    return "4";
                default:
                    return "1";
            }
        }
    }
}
