/*
 * Scans both sides of an ID card through a scanner SDK and turns the recognized fields into an XML
 * fragment shaped by a mapping file. All the work runs from the parameterized constructor. It
 * picks where the scanned images are written, loads the mapping XML and calls _InitSDK. _InitSDK
 * initializes the libraries, scans the front, prompts the user, scans the back and calls
 * _ExtractData, which detects the card, reads barcode and OCR data and the face and signature
 * images, and builds the XML. Every failure records an IDSCANERROR value, clears the validity flag
 * and releases the extended scanner object through _DumpImage. Callers then read the result
 * through GetXMLString and the field properties.
 */
using System;
using System.Linq;
using System.Text;
using CIDScanLib;
using snNetScanW;
using snNetScanWex;
using System.Resources;
using System.Windows.Forms;
using IniFileLib;
using System.IO;
using System.Xml;
using System.Security;
using Microsoft.Win32;

namespace CIDScan2FDriverLicenseLib
{
    /// <summary>
    /// Each instance does one scan session during construction. After a successful build or any
    /// failure, _DumpImage has already uninitialized the extended scanner object, so a new scan
    /// needs a new instance and fresh SDK objects.
    /// </summary>
    public class CIDScan2FDriverLicense
    {
        /// <summary>
        /// _sLib and _sLibEx are handed in by the caller, and the other SDK objects are created per
        /// instance in the constructor. The snNetScanW objects do the front scan and supply most
        /// OCR and barcode fields. The snNetScanWex objects do the back scan, duplex detection,
        /// image buffers, four-digit-year dates and the extra barcode fields.
        /// </summary>
        private snNetScanW.SLibExClass _sLib;
        private snNetScanWex.SLibExClass _sLibEx;
        private snNetScanW.CImageClass _image;
        private snNetScanWex.CImageClass _imageEx;
        private snNetScanW.IdDataClass _idData;
        private snNetScanWex.IdDataClass _idDataEx;
        private snNetScanW.CBarCodeClass _barCode;
        private snNetScanWex.CBarCode _barCodeEx;
        /// <summary>
        /// Holds the return code of the latest face or signature buffer call. A negative value is
        /// treated as failure.
        /// </summary>
        private int result;
        /// <summary>
        /// _DumpImage runs together with bValidLicenseInfor being set false on every failure path.
        /// No path in this class assigns INVALIDLICENSE, but as the zero value it is the default of
        /// IDSCANERROR_Value.
        /// </summary>
        public enum IDSCANERROR
        {
            INVALIDLICENSE=0,
            INVALIDINFORMATION=1,
            INVALIDXMLFILE=2,
            INVALIDSDK=3,
            INVALIDIDSCANNER=4
        }
        /// <summary>
        /// Filled as JPG data by GetFaceImageBuffer in _ExtractData. Portrait receives it only when
        /// the mapping file has a PORTRAIT entry.
        /// </summary>
        public string sFaceimagebuffer = null;
        public string sSignatureimagebuffer = null;
        private string _signImage = string.Empty;
        private string _faceImage = string.Empty;
        /// <summary>
        /// Set by the constructor before _InitSDK runs, because the front and back scans write to
        /// these paths.
        /// </summary>
        private string filePath_front = string.Empty;
        private string filePath_back = string.Empty;
        /// <summary>
        /// True only when the barcode's raw data was non-empty. Every barcode-versus-OCR choice in
        /// the builder and in _MergedData requires it, so an unread barcode makes all fields fall
        /// back to OCR.
        /// </summary>
        private Boolean isBarcodeRead = false;
        /// <summary>
        /// Holds only the most recent error. A later failure overwrites an earlier one, and the
        /// value has meaning only while bValidLicenseInfor is false.
        /// </summary>
        public IDSCANERROR IDSCANERROR_Value;
        int iIDScanTypeFor = 0;
        public string filePath = string.Empty;
        /// <summary>
        /// scboRegionName is read only when bAutoDetectState is true, and scboStateName only when
        /// it is false.
        /// </summary>
        private string scboRegionName = string.Empty;
        private string scboCountryName = string.Empty;
        private string scboStateName = string.Empty;
        private Boolean bAutoDetectState = false;
        /// <summary>
        /// Supplies the localized title and text of the prompt between the two scans. It must be
        /// loaded before _InitSDK runs, since that prompt is shown from there.
        /// </summary>
        private ResourceManager _resources = null;
        private MiscRoutines miscRoutines = null;
        /// <summary>
        /// Field values from the last build. The builder resets all except sID to empty before
        /// filling them, so values never carry over between builds.
        /// </summary>
        string sFIRSTNAME = string.Empty;
        string sLASTNAME = string.Empty;
        string sMIDDLENAME = string.Empty;
        string sID = string.Empty;
        string sLICENSE = string.Empty;
        string sDATEOFBIRTH = string.Empty;
        string sEXPIRATIONDATE = string.Empty;
        string sISSUEDATE = string.Empty;
        string sADDRESS = string.Empty;
        string sCITY = string.Empty;
        string sZIP = string.Empty;
        string sSTATE = string.Empty;
        string sCOUNTRY = string.Empty;
        string sSEX = string.Empty;
        string sRESTRICTION = string.Empty;
        string sCLASS = string.Empty;
        string sHIGHT = string.Empty;
        string sPORTRAIT = string.Empty;
        string sSIGNATURE = string.Empty;
        #region "XML Tags"
        /// <summary>
        /// Matched against the local names of the mapping root's children to decide which fields
        /// are emitted. These are public and writable, so changing one changes which mapping entry
        /// is recognized. The wrapper tags written to the output are literal strings and do not
        /// follow such changes.
        /// </summary>
        public string FIRSTNAME = "FIRSTNAME";
        public string MIDDLENAME = "MIDDLENAME";
        public string LASTNAME = "LASTNAME";
        public string PORTRAIT = "PORTRAIT";
        public string SIGNATURE = "SIGNATURE";
        public string LICENSEID = "LICENSEID";
        public string DATEOFBIRTH = "DATEOFBIRTH";
        public string EXPIRATIONDATE = "EXPIRATIONDATE";
        public string ISSUEDATE = "ISSUEDATE";
        public string ADDRESS = "ADDRESS";
        public string COUNTRY = "COUNTRY";
        public string RESTRICTION = "RESTRICTION";
        public string SEX = "SEX";
        public string CLASS = "CLASS";
        public string PASSPORTNUMBER = "PASSPORTNUMBER";
        public string PERSONALNUMBER = "PERSONALNUMBER";
        public string NATIONALITY = "NATIONALITY";
        public string PLACEOFBIRTH = "PLACEOFBIRTH";
        #endregion
        /// <summary>
        /// Starts true, and every failure path sets it false. GetXMLString uses it together with
        /// IDSCANERROR_Value to decide whether to return the built XML.
        /// </summary>
        bool bValidLicenseInfor = true;
        /// <summary>
        /// Raw text of the mapping file read in the constructor. An empty string stops construction
        /// before any scan and makes the builder do nothing.
        /// </summary>
        string xmlstring = string.Empty;
        /// <summary>
        /// The built output, wrapped in a DriverLicenceMapping root. It stays empty until a full
        /// scan and extraction succeed.
        /// </summary>
        string xmlEditorOrSearchingString = string.Empty;
        IniFileLib.FileData _fileData = null;
        #region constructor
        /// <summary>
        /// Does no scanning and reads no files. GetXMLString on such an instance returns an empty
        /// string, because the flag is still true and the output was never built.
        /// </summary>
        public CIDScan2FDriverLicense()
        {
        }
        /// <summary>
        /// Runs the whole scan session. It returns only after both sides are scanned and the modal
        /// prompt between them is dismissed, or after the first failure that stops the flow.
        /// </summary>
        public CIDScan2FDriverLicense(int iIDScanFor, string sRegionName, string sCountryName, string sStateName, bool bADetectState, snNetScanW.SLibExClass _sLibTemp,
            snNetScanWex.SLibExClass _sLibExTemp)
        {
            scboRegionName = sRegionName;
            scboCountryName = sCountryName;
            scboStateName = sStateName;
            bAutoDetectState = bADetectState;
            iIDScanTypeFor = 0;
            iIDScanTypeFor = iIDScanFor;

            // Only the SDK object creation is guarded here. Later exceptions, such as a malformed
            // mapping file in the builder, are not caught in this class and escape the
            // constructor.
            try
            {
                _sLib = _sLibTemp;
                _sLibEx = _sLibExTemp;
                _image = new snNetScanW.CImageClass();
                _imageEx = new snNetScanWex.CImageClass();
                _idData = new snNetScanW.IdDataClass();
                _idDataEx = new snNetScanWex.IdDataClass();
                _barCode = new snNetScanW.CBarCodeClass();
                _barCodeEx = new snNetScanWex.CBarCodeClass();
            }
            catch (Exception)
            {
                // Marks the SDK as unusable, releases the caller's extended scanner object and
                // returns before any file path, resource or mapping is set up.
                IDSCANERROR_Value = IDSCANERROR.INVALIDSDK;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
             // Loads the localized string table by its resource base name.
             miscRoutines = new MiscRoutines();
            string CCOApplicationReferences = "CIDScan2FDriverLicenseLib.Strings";
                                               

            _resources = miscRoutines.GetLanguageResource(CCOApplicationReferences);

            // The 32-bit registry view is tried first, then the native one. The "as string" cast
            // gives null for a missing or non-string value, and IsNullOrWhiteSpace treats that
            // like an empty value.
            string registryValue = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Wow6432Node\\Ralsavio Electronics Corporation\\LORMEZASystem\\Setup",
            "Client_InstallLocation",
            string.Empty) as string;
            if (string.IsNullOrWhiteSpace(registryValue))
            {                  
                registryValue = Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\Ralsavio Electronics Corporation\\LORMEZASystem\\Setup",
                "Client_InstallLocation",
                string.Empty) as string;
            }
            // When neither registry key gives a location, the two fixed program-files folders are
            // tried in order. A folder is kept only if it exists, so a missing folder leaves the
            // value empty for the next test.
            if (string.IsNullOrWhiteSpace(registryValue))
            {
                // default CCURE device installation path
                registryValue = @"C:\Program Files (x86)\Renvenor";
                if (!Directory.Exists(registryValue))
                    registryValue = string.Empty;
            }
            if (string.IsNullOrWhiteSpace(registryValue))
            {
                // default CCURE device installation path
                registryValue = @"C:\Program Files\Renvenor";
                if (!Directory.Exists(registryValue))
                    registryValue = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(registryValue))
            {
                string fPath = registryValue;
                // The subfolder literal ends with a backslash, so plain concatenation of a file
                // name gives a full path. For example, an install root "D:\App" yields
                // "D:\App\CCURE Client\Badging\scannedImageFront.jpg".
                fPath = Path.Combine(registryValue, "CCURE Client\\Badging\\");
                                
                if (Directory.Exists(fPath))
                {
                    filePath_front = fPath + "scannedImageFront.jpg";
                    filePath_back = fPath + "scannedImageBack.jpg";
                }
                else
                {
                    // Falls back to the root of drive C when the install root is known but the
                    // badging subfolder does not exist.
                    filePath_front = "c:\\scannedImageFront.jpg";
                    filePath_back = "c:\\scannedImageBack.jpg";
                }
            }
            else
            {
                filePath_front = "c:\\scannedImageFront.jpg";
                filePath_back = "c:\\scannedImageBack.jpg";
            }           
           

            // read .xml 
            _fileData = new FileData("Dummy", -1);
            if(_fileData != null)
            {
                xmlstring = string.Empty;
                // Reads the mapping file through the ini-file library's fixed-data lookup. An
                // empty result is the only failure tested here.
                xmlstring = _fileData.GetFixedDataString("IDScan_DriverLicenseMapping.xml");
                if (xmlstring == string.Empty)
                {
                    // A missing or empty mapping stops construction before the SDK is initialized,
                    // so no scan or prompt happens.
                    IDSCANERROR_Value = IDSCANERROR.INVALIDXMLFILE;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
            }
             // init SDK
            _InitSDK();
        }
        #endregion
        // sdk functions
        private void _InitSDK()
        {
            _sLibEx.DefaultScanner = 13;
            // Only the base scanner library's result gates the flow. Negative codes fail, except
            // -13, which is let through along with every non-negative result.
            int iInitLibraryResult = _sLib.InitLibrary(CSSNCore.license);
            if (iInitLibraryResult < 0 && iInitLibraryResult != -13)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDIDSCANNER;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
            string svarScannerType = string.Empty;
            // Maps the library's reported scanner type to a name. "None" means no supported
            // scanner, which stops the session before any scan.
            svarScannerType = CSSNConstants.GetScannerNameByType(_sLib.ScannerType);
            if (svarScannerType.Equals("None"))
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDIDSCANNER;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
            iInitLibraryResult = _image.InitLibrary(CSSNCore.license);
            iInitLibraryResult = _idData.InitLibrary(CSSNCore.license);
            iInitLibraryResult = _barCode.InitLibrary(CSSNCore.license);
            // The front is scanned at 300 and the back at 600. The resolution is set on the base
            // library before each Scan call, because both scans share that object.
            _sLib.Resolution = 300;
            // Scan reports failure only by setting the error fields. The prompt, the back scan and
            // the extraction still follow it here.
            Scan(filePath_front, "front");
            // Modal prompt telling the user to turn the card over. It blocks the calling thread
            // until the user clicks OK.
            System.Windows.Forms.MessageBox.Show(_resources.GetString("TurnDriverLicense"), _resources.GetString("TwoSideScan"), MessageBoxButtons.OK);
            _sLib.Resolution = 600;
            Scan(filePath_back, "back");
            _ExtractData();


        }
        /// <summary>
        /// Writes one side of the card to filepath. The front goes through the base library and the
        /// back through the extended library. Any value of cardSide other than "front" or "back"
        /// scans nothing, leaves iResult at 0 and records no error.
        /// </summary>
        private void Scan(string filepath, string cardSide)
        {
            int iResult = 0;
            if (_sLib.IsScannerValid == 1)
            {
                _sLib.ScanHeight = -1;
                _sLib.ScanWidth = -1;
                if (cardSide.Equals("front"))
                {         
                    iResult = _sLib.ScanToFileEx(filepath); 
                }
                else if (cardSide.Equals("back"))
                {
                    iResult = _sLibEx.ScanToFileExBack(filepath);
                }
                // A negative SDK result marks the scan as failed. The file at filepath is not
                // checked here.
                if (iResult < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();

                }
            }
            else
            {
                // A scanner the base library reports as invalid is recorded as bad information,
                // not as an invalid scanner.
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();

            }
        }

        /// <summary>
        /// An empty string is returned once the recorded error is INVALIDLICENSE,
        /// INVALIDINFORMATION or INVALIDXMLFILE. Otherwise, and while no error is recorded (the
        /// value keeps its default, INVALIDLICENSE), the last built mapping XML is returned.
        /// </summary>
        public string GetXMLString()
        {
            // A failure during the back scan sets INVALIDINFORMATION while extraction still goes
            // on. A string built after such a failure is therefore withheld here. INVALIDSDK and
            // INVALIDIDSCANNER are set only on paths that return before any build, so the field is
            // still empty in those cases.
            if (!bValidLicenseInfor && ((IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDLICENSE)) ||
                (IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDINFORMATION))
                || (IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDXMLFILE))
                ))
            {
                return "";
            }
            return xmlEditorOrSearchingString;
        }

        /// <summary>
        /// Identifies the card, loads OCR and barcode data, fetches the face and signature images,
        /// and builds the output XML. Each step runs only if the previous one succeeded, and a
        /// negative SDK result at any step ends the chain with INVALIDINFORMATION.
        /// </summary>
        private void _ExtractData()
        {
            int stateID = -1;
            // With auto-detect, only the region is given, and stateID stays -1 for the detection
            // call. Otherwise the given state name is turned into an id, and an unknown name stops
            // extraction.
            if (bAutoDetectState)
            {
                _idDataEx.RegionSet(CSSNUtilities.GetRegionIntValue(scboRegionName));
            }
            else
            {
                stateID = _idData.State2Id(scboStateName);
                if (stateID < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
            }


            int width = 0;
            int height = 0;
            int pdfscore = 0;
            // Detection returns the card's state id, which then selects the image buffers and the
            // name rules in the builder. pdfscore, width and height are filled by the call but not
            // read afterward.
            stateID = _idDataEx.DetectProcessDuplexEX("",
                                        "",
                                        stateID,
                                        ref pdfscore,
                                        ref width,
                                        ref height,
                                        0);
            if (stateID < 0)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
            }
            else if (stateID > -1)
            {
                // Loads the OCR fields of the detected card into _idData before the builder reads
                // them.
                _idData.RefreshData();

                // Set before the barcode data is refreshed so that dates read through the barcode
                // objects use four-digit years.
                _barCodeEx.Using4DigitsYearFormat = 1;

                _barCode.RefreshData();
                string bcResult;
                // The raw barcode text is used only to set isBarcodeRead. Individual fields are
                // still read from the barcode objects' properties.
                _barCode.GetRawData(out bcResult);
                if (bcResult != "")
                {
                    isBarcodeRead = true;
                }
                else
                {
                    isBarcodeRead = false;
                }

                // The face image is fetched first, and the signature is requested only after it
                // succeeds. The failure of either one prevents the XML from being built.
                result = _idDataEx.GetFaceImageBuffer("", out sFaceimagebuffer, "JPG", stateID);
                if (result < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                }
                else
                {
                    result = _idDataEx.GetSignatureImageBuffer("", out sSignatureimagebuffer, "JPG", stateID);
                    if (result < 0)
                    {
                        IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                        bValidLicenseInfor = false;
                        _DumpImage();
                    }
                    else
                    {
                        // The XML is built while the SDK data objects still hold the scan results.
                        // Only after that is the extended scanner object released.
                        CreateValueToXmlEditorOrSearchingStringString(stateID);
                        _DumpImage();
                        
                    }
                }                
            }
        }
        /// <summary>
        /// Like the other field properties, this returns the value from the last build. Setting it
        /// changes only the property and not the already built XML.
        /// </summary>
        public string LastName
        {
            get
            {
                return sLASTNAME;
            }
            set
            {
                sLASTNAME = value;
            }
        }
        public string MiddleName
        {
            get
            {
                return sMIDDLENAME;
            }
            set
            {
                sMIDDLENAME = value;
            }
        }
        /// <summary>
        /// The setter lets a caller change the flag that GetXMLString checks, without changing
        /// IDSCANERROR_Value.
        /// </summary>
        public Boolean bIsValidLicenseInformation
        {
            get
            {
                return bValidLicenseInfor;
            }
            set
            {
                bValidLicenseInfor = value;
            }
        }
        public string ID
        {
            get
            {
                return sID;
            }
            set
            {
                sID = value;
            }
        }
        public string License
        {
            get
            {
                return sLICENSE;
            }
            set
            {
                sLICENSE = value;
            }
        }
        public string DateOfBirth
        {
            get
            {
                return sDATEOFBIRTH;
            }
            set
            {
                sDATEOFBIRTH = value;
            }
        }
        public string ExpirationDate
        {
            get
            {
                return sEXPIRATIONDATE;
            }
            set
            {
                sEXPIRATIONDATE = value;
            }
        }
        public string IssuDate
        {
            get
            {
                return sISSUEDATE;
            }
            set
            {
                sISSUEDATE = value;
            }
        }
        /// <summary>
        /// After a build whose mapping has an ADDRESS entry, this returns the combined "street,
        /// city, state zip" text instead of the street alone.
        /// </summary>
        public string Address
        {
            get
            {
                return sADDRESS;
            }
            set
            {
                sADDRESS = value;
            }
        }
        public string City
        {
            get
            {
                return sCITY;
            }
            set
            {
                sCITY = value;
            }
        }
        public string Zip
        {
            get
            {
                return sZIP;
            }
            set
            {
                sZIP = value;
            }
        }
        public string State
        {
            get
            {
                return sSTATE;
            }
            set
            {
                sSTATE = value;
            }
        }
        public string Country
        {
            get
            {
                return sCOUNTRY;
            }
            set
            {
                sCOUNTRY = value;
            }
        }
        public string Sex
        {
            get
            {
                return sSEX;
            }
            set
            {
                sSEX = value;
            }
        }
        /// <summary>
        /// Filled only when the mapping has a RESTRICTION entry, and then always from OCR.
        /// Otherwise it stays empty after a build.
        /// </summary>
        public string Restriction
        {
            get
            {
                return sRESTRICTION;
            }
            set
            {
                sRESTRICTION = value;
            }
        }
        public string Class
        {
            get
            {
                return sCLASS;
            }
            set
            {
                sCLASS = value;
            }
        }
        public string Height
        {
            get
            {
                return sHIGHT;
            }
            set
            {
                sHIGHT = value;
            }
        }
        /// <summary>
        /// Holds the face image buffer only after a build whose mapping has a PORTRAIT entry. The
        /// XML itself carries just a fixed marker text.
        /// </summary>
        public string Portrait
        {
            get
            {
                return sPORTRAIT;
            }
            set
            {
                sPORTRAIT = value;
            }
        }
        public string Signature
        {
            get
            {
                return sSIGNATURE;
            }
            set
            {
                sSIGNATURE = value;
            }
        }

        /// <summary>
        /// Resolves each field from barcode or OCR data, then walks the mapping root's children in
        /// document order. For each recognized child it appends one element. Output order follows
        /// the mapping file, and unrecognized children add nothing. A child name that appears twice
        /// emits its element twice.
        /// </summary>
        void CreateValueToXmlEditorOrSearchingStringString(int stateID)
        {
            XmlDocument xd;
            XmlNode nd;

            string value = string.Empty;
            string name = string.Empty;
            string isMandatory = string.Empty;
            string tagName = string.Empty;

            if (xmlstring != string.Empty)
            {
                xd = new XmlDocument();
                // LoadXml throws on malformed mapping text, and nothing in this class catches it.
                xd.LoadXml(xmlstring);
                // The document's first node is used as the mapping root, so the file must begin
                // with its root element. A leading declaration or comment would become nd and,
                // having no children, produce only the empty wrapper.
                nd = xd.FirstChild;

                xmlEditorOrSearchingString = string.Empty;
                sFIRSTNAME = string.Empty;
                sMIDDLENAME = string.Empty;
                sLASTNAME = string.Empty;
                sID = string.Empty;
                sLICENSE = string.Empty;
                sDATEOFBIRTH = string.Empty;
                sEXPIRATIONDATE = string.Empty;
                sISSUEDATE = string.Empty;
                sADDRESS = string.Empty;
                sCITY = string.Empty;
                sZIP = string.Empty;
                sSTATE = string.Empty;
                sCOUNTRY = string.Empty;
                sSEX = string.Empty;
                sRESTRICTION = string.Empty;
                sCLASS = string.Empty;
                sHIGHT = string.Empty;
                sPORTRAIT = string.Empty;
                sSIGNATURE = string.Empty;


                #region "state based decision"
                // For state ids 21 and 42, first and middle names come from OCR whenever OCR found
                // a middle name. For other ids, each name part is chosen separately from the
                // barcode or OCR.
                if (
                    ((stateID == 21)
                    || (stateID == 42)) &&
                    !string.IsNullOrEmpty(_idData.NameMiddle)
                   )
                {
                    sFIRSTNAME = _idData.NameFirst;
                    sMIDDLENAME = _idData.NameMiddle;
                }
                else
                {
                    // Precedence rule used for most fields: the barcode value wins only if a
                    // barcode was read and that value is non-empty. Otherwise the OCR value is
                    // used, even if it is empty.
                    if (!string.IsNullOrEmpty(_barCode.NameFirst) && (isBarcodeRead))
                    {
                        sFIRSTNAME = _barCode.NameFirst;
                    }
                    else
                    {
                        sFIRSTNAME = _idData.NameFirst;
                    }

                    // A barcode middle name of exactly "NONE" is treated as absent, and the OCR
                    // middle name is used instead.
                    if (!string.IsNullOrEmpty(_barCode.NameMiddle) && (isBarcodeRead) && (_barCode.NameMiddle != "NONE"))
                    {
                        sMIDDLENAME = _barCode.NameMiddle;
                    }
                    else
                    {
                        sMIDDLENAME = _idData.NameMiddle;
                    }
                }

                if (!string.IsNullOrEmpty(_barCode.NameLast) && (isBarcodeRead))
                {
                    sLASTNAME = _barCode.NameLast;
                }
                else
                {
                    sLASTNAME = _idData.NameLast;
                }

                if (!string.IsNullOrEmpty(_barCode.license) && (isBarcodeRead))
                {
                    sLICENSE = _barCode.license;
                }
                else
                {
                    sLICENSE = _idData.license;
                }

                if (!string.IsNullOrEmpty(_barCode.IssueDate) && (isBarcodeRead))
                {
                    sISSUEDATE = _barCode.IssueDate;
                }
                else
                {
                    // The OCR fallback for the three dates reads the extended data object's
                    // four-digit-year properties, not the base object.
                    sISSUEDATE = _idDataEx.IssueDate4;
                }

                if (!string.IsNullOrEmpty(_barCode.DateOfBirth) && (isBarcodeRead))
                {
                    sDATEOFBIRTH = _barCode.DateOfBirth;
                }
                else
                {
                    sDATEOFBIRTH = _idDataEx.DateOfBirth4;
                }

                if (!string.IsNullOrEmpty(_barCode.ExpirationDate) && (isBarcodeRead))
                {
                    sEXPIRATIONDATE =  _barCode.ExpirationDate ;
                }
                else
                {
                    sEXPIRATIONDATE = _idDataEx.ExpirationDate4;
                }

                if (!string.IsNullOrEmpty(_barCode.Address) && (isBarcodeRead))
                {
                    sADDRESS = _barCode.Address;
                }
                else
                {
                    sADDRESS = _idData.Address;
                }

                if (!string.IsNullOrEmpty(_barCode.City) && (isBarcodeRead))
                {
                    sCITY = _barCode.City;
                }
                else
                {
                    sCITY = _idData.City ;
                }

                if (!string.IsNullOrEmpty(_barCode.Zip) && (isBarcodeRead))
                {
                    sZIP = _barCode.Zip;
                }
                else
                {
                    sZIP = _idData.Zip;
                }

                if (!string.IsNullOrEmpty(_barCode.State) && (isBarcodeRead))
                {
                    sSTATE = _barCode.State;
                }
                else
                {
                    sSTATE = _idData.State;
                }

                // Country has no barcode alternative and always comes from the extended OCR data.
                sCOUNTRY = _idDataEx.IdCountry;
                

                if (!string.IsNullOrEmpty(_barCode.Sex) && (isBarcodeRead))
                {
                    sSEX = _barCode.Sex;
                }
                else
                {
                    sSEX = _idData.Sex;
                }

                if (!string.IsNullOrEmpty(_barCode.Class) && (isBarcodeRead))
                {
                    sCLASS = _barCode.Class;
                }
                else
                {
                    sCLASS = _idData.Class;
                }

                // Height is the one field whose barcode value comes from the extended barcode
                // object.
                if (!string.IsNullOrEmpty(_barCodeEx.Height) && (isBarcodeRead))
                {
                    sHIGHT = _barCodeEx.Height;
                }
                else
                {
                    sHIGHT = _idData.Height;
                }

                #endregion


                if (nd.HasChildNodes)
                {
                    for (int i = 0; i < nd.ChildNodes.Count; i++)
                    {
                        name = string.Empty;
                        value = string.Empty;
                        isMandatory = string.Empty;
                        tagName = string.Empty;

                        if ((nd.ChildNodes[i].LocalName).Equals(FIRSTNAME))
                        {
                            // The first child's element name is looked up again by name. That
                            // returns the first child with that name, so name is the text of the
                            // first child.
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            // isMandatory holds the element name of the second child, not its
                            // text. Its text is read next, and empty or "0" gives value "0", while
                            // anything else gives "1". A mapping entry with fewer than two
                            // children makes these lookups throw.
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                            
                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            // Both halves test the same thing, so the element is emitted exactly
                            // when the first child's text is non-empty.
                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    // The three name fields always use a fixed Text element,
                                    // whatever the mapping's first child says. A mandatory value
                                    // "1" writes QuickSearch 1, and otherwise QuickSearch is left
                                    // empty.
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<FIRSTNAME><Text>" + EscapeXmlText(sFIRSTNAME) + "</Text><QuickSearch>1</QuickSearch></FIRSTNAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<FIRSTNAME><Text>" + EscapeXmlText(sFIRSTNAME) + "</Text><QuickSearch></QuickSearch></FIRSTNAME>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(MIDDLENAME))
                        {
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<MIDDLENAME><Text>" + EscapeXmlText(sMIDDLENAME) + "</Text><QuickSearch>1</QuickSearch></MIDDLENAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<MIDDLENAME><Text>" + EscapeXmlText(sMIDDLENAME) + "</Text><QuickSearch></QuickSearch></MIDDLENAME>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(LASTNAME))
                        {
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LASTNAME><Text>" + EscapeXmlText(sLASTNAME) + "</Text><QuickSearch>1</QuickSearch></LASTNAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LASTNAME><Text>" + EscapeXmlText(sLASTNAME) + "</Text><QuickSearch></QuickSearch></LASTNAME>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(LICENSEID))
                        {
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    // From here on, the mapping's first-child text becomes the
                                    // inner element name, inserted without escaping, so it must be
                                    // a valid XML name. For example, text "Text1" with mandatory
                                    // "1" and license "D123" gives
                                    // <LICENSEID><Text1>D123</Text1><QuickSearch>1</QuickSearch></LICENSEID>.
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LICENSEID><" + name + ">" + EscapeXmlText(sLICENSE) + "</" + name + "><QuickSearch>1</QuickSearch></LICENSEID>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LICENSEID><" + name + ">" + EscapeXmlText(sLICENSE) + "</" + name + "><QuickSearch></QuickSearch></LICENSEID>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(DATEOFBIRTH))
                        {
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<DATEOFBIRTH><" + name + ">" + EscapeXmlText(sDATEOFBIRTH) + "</" + name + "><QuickSearch>1</QuickSearch></DATEOFBIRTH>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<DATEOFBIRTH><" + name + ">" + EscapeXmlText(sDATEOFBIRTH) + "</" + name + "><QuickSearch></QuickSearch></DATEOFBIRTH>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(EXPIRATIONDATE))
                        {
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<EXPIRATIONDATE><" + name + ">" + EscapeXmlText(sEXPIRATIONDATE) + "</" + name + "><QuickSearch>1</QuickSearch></EXPIRATIONDATE>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<EXPIRATIONDATE><" + name + ">" + EscapeXmlText(sEXPIRATIONDATE) + "</" + name + "><QuickSearch></QuickSearch></EXPIRATIONDATE>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(ISSUEDATE))
                        {
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ISSUEDATE><" + name + ">" + EscapeXmlText(sISSUEDATE) + "</" + name + "><QuickSearch>1</QuickSearch></ISSUEDATE>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ISSUEDATE><" + name + ">" + EscapeXmlText(sISSUEDATE) + "</" + name + "><QuickSearch></QuickSearch></ISSUEDATE>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(ADDRESS))
                        {
                            // Rewrites the stored address in place. For example, "12 Main St",
                            // "Springfield", "IL" and "62701" become "12 Main St, Springfield, IL
                            // 62701". A second ADDRESS entry would append city, state and zip
                            // again.
                            sADDRESS = sADDRESS + ", " + sCITY + ", " + sSTATE + " " + sZIP;
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ADDRESS><" + name + ">" + EscapeXmlText(sADDRESS) + "</" + name + "><QuickSearch>1</QuickSearch></ADDRESS>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ADDRESS><" + name + ">" + EscapeXmlText(sADDRESS) + "</" + name + "><QuickSearch></QuickSearch></ADDRESS>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(COUNTRY))
                        {

                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<COUNTRY><" + name + ">" + EscapeXmlText(sCOUNTRY) + "</" + name + "><QuickSearch>1</QuickSearch></COUNTRY>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<COUNTRY><" + name + ">" + EscapeXmlText(sCOUNTRY) + "</" + name + "><QuickSearch></QuickSearch></COUNTRY>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(SEX))
                        {

                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<SEX><" + name + ">" + EscapeXmlText(sSEX) + "</" + name + "><QuickSearch>1</QuickSearch></SEX>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<SEX><" + name + ">" + EscapeXmlText(sSEX) + "</" + name + "><QuickSearch></QuickSearch></SEX>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(RESTRICTION))
                        {
                            // Restriction is read from OCR only at this point, so it is filled
                            // only when the mapping asks for it.
                            sRESTRICTION = _idData.Restriction;
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<RESTRICTION><" + name + ">" + EscapeXmlText(sRESTRICTION) + "</" + name + "><QuickSearch>1</QuickSearch></RESTRICTION>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<RESTRICTION><" + name + ">" + EscapeXmlText(sRESTRICTION) + "</" + name + "><QuickSearch></QuickSearch></RESTRICTION>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(CLASS))
                        {
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;
                            isMandatory = nd.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if ((nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals(string.Empty)) || (nd.ChildNodes[i].SelectSingleNode(isMandatory).InnerText.Equals("0")))
                                value = "0";
                            else
                                value = "1";

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                if (value.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<CLASS><" + name + ">" + EscapeXmlText(sCLASS) + "</" + name + "><QuickSearch>1</QuickSearch></CLASS>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<CLASS><" + name + ">" + EscapeXmlText(sCLASS) + "</" + name + "><QuickSearch></QuickSearch></CLASS>";
                                }
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(PORTRAIT))
                        {
                            // The image entries read only the first child and have no mandatory
                            // check. The output carries a fixed marker text, while the image data
                            // goes to the Portrait or Signature property.
                            sPORTRAIT = sFaceimagebuffer;
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<PORTRAIT><Text>PRIMARYPORTRAIT</Text><QuickSearch></QuickSearch></PORTRAIT>";
                            }
                        }
                        else if ((nd.ChildNodes[i].LocalName).Equals(SIGNATURE))
                        {
                            sSIGNATURE = sSignatureimagebuffer;
                            tagName = nd.ChildNodes[i].FirstChild.Name;
                            name = nd.ChildNodes[i].SelectSingleNode(tagName).InnerText;

                            if ((!name.Equals(string.Empty)) || (!name.Equals("")))
                            {
                                xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<SIGNATURE><Text>SIGNATURE</Text><QuickSearch></QuickSearch></SIGNATURE>";
                            }
                        }
                    }
                }

                // Runs even when no entry matched, which gives an empty DriverLicenceMapping
                // element.
                xmlEditorOrSearchingString = "<DriverLicenceMapping>" + xmlEditorOrSearchingString + "</DriverLicenceMapping>";
            }
        }
        /// <summary>
        /// Applied only to scanned values. Element names taken from the mapping file are
        /// concatenated without it.
        /// </summary>
        private static string EscapeXmlText(string text)
        {
            // SecurityElement.Escape replaces &, <, >, quote and apostrophe with entities. For
            // example, O'Neil becomes O&apos;Neil, so scanned text cannot break the XML structure.
            return text == null ? string.Empty : SecurityElement.Escape(text);
        }
        /// <summary>
        /// Builds a readable text summary of the scan, one "Label - value" line per field joined
        /// with Environment.NewLine. It uses the same barcode-over-OCR precedence as the XML
        /// builder. It also covers suffix, eyes, hair, weight and both country forms, and it reads
        /// the SDK objects directly, not the stored fields.
        /// </summary>
        private string _MergedData(int stateID)
        {
            string mergedData = "";

            // Same exception as in the builder: state ids 21 and 42 with an OCR middle name take
            // both first and middle names from OCR.
            if (
                ((stateID == 21)
                || (stateID == 42)) &&
                !string.IsNullOrEmpty(_idData.NameMiddle)
               )
            {
                mergedData = mergedData + "First Name - " + _idData.NameFirst;
                mergedData = mergedData + System.Environment.NewLine + "Middle Name - " + _idData.NameMiddle;
            }
            else
            {
                if (!string.IsNullOrEmpty(_barCode.NameFirst) && (isBarcodeRead))
                {
                    mergedData = mergedData + "First Name - " + _barCode.NameFirst;
                }
                else
                {
                    mergedData = mergedData + "First Name - " + _idData.NameFirst;
                }

                if (!string.IsNullOrEmpty(_barCode.NameMiddle) && (isBarcodeRead) && (_barCode.NameMiddle != "NONE"))
                {
                    mergedData = mergedData + System.Environment.NewLine + "Middle Name - " + _barCode.NameMiddle;
                }
                else
                {
                    mergedData = mergedData + System.Environment.NewLine + "Middle Name - " + _idData.NameMiddle;
                }
            }

            if (!string.IsNullOrEmpty(_barCode.NameLast) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Last Name - " + _barCode.NameLast;
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Last Name - " + _idData.NameLast;
            }

            // The first line has no leading newline, and every later line starts with one, so the
            // result has no trailing newline.
            if (!string.IsNullOrEmpty(_barCode.NameSuffix) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Name Suffix - " + _barCode.NameSuffix;
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Name Suffix - " + _idData.NameSuffix;
            }

            if (!string.IsNullOrEmpty(_barCode.license) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "License - " + _barCode.license;
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "License - " + _idData.license;
            }

            if (!string.IsNullOrEmpty(_barCode.IssueDate) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Issue Date - " + _barCode.IssueDate;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Issue Date - " + _idDataEx.IssueDate4;
            }
            
            if (!string.IsNullOrEmpty(_barCode.DateOfBirth) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "DOB - " + _barCode.DateOfBirth;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "DOB - " + _idDataEx.DateOfBirth4;
            }
            
            if (!string.IsNullOrEmpty(_barCode.ExpirationDate) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Expiration Date - " + _barCode.ExpirationDate;
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Expiration Date - " + _idDataEx.ExpirationDate4;
            }

            if (!string.IsNullOrEmpty(_barCode.Address) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Address - " + _barCode.Address;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Address - " + _idData.Address;
            }

            if (!string.IsNullOrEmpty(_barCode.City) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "City - " + _barCode.City;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "City - " + _idData.City ;
            }

            if (!string.IsNullOrEmpty(_barCode.Zip) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Zip - " + _barCode.Zip;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Zip - " + _idData.Zip;
            }

            if (!string.IsNullOrEmpty(_barCode.State) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "State - " + _barCode.State;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "State - " + _idData.State;
            }

            // Both country lines come from the extended OCR data, without a barcode alternative.
            mergedData = mergedData + System.Environment.NewLine + "Country Short -" + _idDataEx.CountryShort + 
            System.Environment.NewLine + "Country Long -" + _idDataEx.IdCountry;

            if (!string.IsNullOrEmpty(_barCode.Sex) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Sex - " + _barCode.Sex;   
            }
            else
            {             
                mergedData = mergedData + System.Environment.NewLine + "Sex - " + _idData.Sex;
            }

            if (!string.IsNullOrEmpty(_barCode.Class) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Class - " + _barCode.Class;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Class - " + _idData.Class;
            }

            // Eyes, hair, height and weight take their barcode values from the extended barcode
            // object.
            if (!string.IsNullOrEmpty(_barCodeEx.Eyes) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Eyes - " + _barCodeEx.Eyes;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Eyes - " + _idData.Eyes;
            }

            if (!string.IsNullOrEmpty(_barCodeEx.Hair) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Hair - " + _barCodeEx.Hair;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Hair - " + _idData.Hair;
            }

            if (!string.IsNullOrEmpty(_barCodeEx.Height) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Height - " + _barCodeEx.Height;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Height - " + _idData.Height;
            }

            if (!string.IsNullOrEmpty(_barCodeEx.Weight) && (isBarcodeRead))
            {
                mergedData = mergedData + System.Environment.NewLine + "Weight - " + _barCodeEx.Weight;   
            }
            else
            {
                mergedData = mergedData + System.Environment.NewLine + "Weight - " + _idData.Weight;
            }


            return mergedData;
        }
        /// <summary>
        /// Uninitializes the caller-supplied extended scanner object and drops this instance's
        /// reference. The null check makes repeated calls harmless. The base library object _sLib
        /// is not touched here.
        /// </summary>
        private void _DumpImage()
        {
            if (_sLibEx != null)
            {
                _sLibEx.UnInit();
                _sLibEx = null;
            }
        }
    }
}
