/*
 * Scans an identity card once on a duplex scanner, reads its barcode, magnetic stripe and OCR
 * fields, merges them into one record and renders that record as XML shaped by a mapping file. The
 * parameterised constructor drives the whole process: it creates the SDK objects and loads the
 * mapping text, then runs the chain _InitSDK, _ScanDocument, _ExtractData, _MergedData, in which
 * each method calls the next. The steps pass data through shared private fields (image buffers,
 * read flags, merged strings), so each step depends on the fields set by the one before it.
 * Failures record an IDSCANERROR value, clear the validity flag and release scanner objects
 * through _DumpImage.
 */
using System;
using System.Linq;
using CIDScanLib;
namespace CIDScanShell900DXLib
{
    /// <summary>
    /// All scanning happens inside the parameterised constructor, so afterwards an instance only
    /// holds results. The parameterless constructor leaves every SDK field null, the validity flag
    /// true and the output text empty.
    /// </summary>
    public class CIDScanShell900DX
    {
        #region Global Variables

        /// <summary>
        /// Most SDK roles are held twice, once from snNetScanW and once from snNetScanWex, and
        /// calls are split between the two copies. For example, rotation goes through _image while
        /// the rotated image is read back through _imageEx. _sLib and _sLibEx come from the caller;
        /// the rest are created in the constructor.
        /// </summary>
        private snNetScanW.SLibExClass _sLib;
        private snNetScanWex.SLibExClass _sLibEx;
        private snNetScanW.CImageClass _image;
        private snNetScanWex.CImageClass _imageEx;
        private snNetScanW.IdDataClass _idData;
        private snNetScanWex.IdDataClass _idDataEx;
        private snNetScanW.CBarCodeClass _barCode;
        private snNetScanWex.CBarCode _barCodeEx;
        private snNetScanW.MagLib _magLib;
        private snNetScanWex.MagLib _magLibEx;
    
        /// <summary>
        /// JPG buffer of the front side after the scan. Both align methods overwrite it, so after
        /// _AlignBackImage it holds the rotated rear image rather than the front.
        /// </summary>
        private string imagebuffer;
        /// <summary>
        /// JPG buffer of the rear side as scanned. It is read once in _ScanDocument and is not
        /// rotated afterwards.
        /// </summary>
        private string imagebufferback;


        /// <summary>
        /// Return code of the face and signature buffer calls in _ExtractData; a negative value
        /// ends extraction.
        /// </summary>
        private int result;
        /// <summary>
        /// Records which sources yielded data in this scan; _MergedData and isIDVerified only use a
        /// source whose flag is set. isOCRRead becomes true once duplex processing succeeds, and
        /// isIdVerifiedFlag stores the cross-check result.
        /// </summary>
        private bool isBarcodeRead, isMagRead, isOCRRead, isIdVerifiedFlag;
        private int iIDScanTypeFor=0;
       
        private string _signImage = string.Empty;
        /// <summary>
        /// JPG face image filled by _ExtractData. It is copied into sPORTRAIT only when the mapping
        /// has a PORTRAIT element.
        /// </summary>
        public string sFaceimagebuffer;
        /// <summary>
        /// JPG signature image filled by _ExtractData. It is copied into sSIGNATURE only when the
        /// mapping has a SIGNATURE element.
        /// </summary>
        public string sSignatureimagebuffer;

        private string _faceImage = string.Empty;
        private string filePath_front = string.Empty;
        private string filePath_back = string.Empty;

        /// <summary>
        /// Merged card fields, cleared at the start of _MergedData and filled from barcode, stripe
        /// or OCR data. CreateValueToXmlEditorOrSearchingStringString reads them, and also extends
        /// sADDRESS in place with city, state and ZIP.
        /// </summary>
        private string sFIRSTNAME=string.Empty;
        private string sLASTNAME=string.Empty; 
        private string sMIDDLENAME=string.Empty; 
        private string sID=string.Empty; 
        private string sLICENSE=string.Empty;
        private string sDATEOFBIRTH=string.Empty;
        private string sEXPIRATIONDATE=string.Empty; 
        private string sISSUEDATE=string.Empty; 
        private string sADDRESS=string.Empty; 
        private string sCITY=string.Empty; 
        private string sZIP=string.Empty; 
        private string sSTATE=string.Empty; 
        private string sCOUNTRY=string.Empty; 
        private string sSEX=string.Empty; 
        private string sRESTRICTION=string.Empty; 
        private string sCLASS=string.Empty; 
        private string sHIGHT=string.Empty; 
        private string sPORTRAIT=string.Empty; 
        private string sSIGNATURE = string.Empty; 

        /// <summary>
        /// Element names compared against the mapping file's child elements. Field initializers run
        /// before the constructor body, and the constructor does the whole build, so assigning
        /// these from outside afterwards no longer changes the output. PASSPORTNUMBER,
        /// PERSONALNUMBER, NATIONALITY and PLACEOFBIRTH have no matching branch in the builder.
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


        

        /// <summary>
        /// Starts true and is set to false by every recorded failure. Inside the class it is never
        /// set back to true; only the public setter can do that.
        /// </summary>
        private bool bValidLicenseInfor = true;
        /// <summary>
        /// When true, only the region is fixed before recognition; when false, the chosen state
        /// name is looked up and passed to recognition.
        /// </summary>
        Boolean bAutoDetectState;
        /// <summary>
        /// Mapping file text loaded in the constructor. An empty value stops construction with
        /// INVALIDXMLFILE.
        /// </summary>
        private string xmlstring = string.Empty;
        /// <summary>
        /// Output record built by CreateValueToXmlEditorOrSearchingStringString and returned by
        /// GetXMLString. It stays empty if the build is never reached.
        /// </summary>
        string xmlEditorOrSearchingString = string.Empty;
        /// <summary>
        /// INVALIDLICENSE has the value zero, so it is also the default of a fresh
        /// IDSCANERROR_Value. This is why GetXMLString needs the validity flag as well to tell
        /// whether an error was really recorded.
        /// </summary>
        public enum IDSCANERROR
        {
            INVALIDLICENSE = 0 ,
            INVALIDINFORMATION =1,
            INVALIDXMLFILE = 2,
            INVALIDSDK = 3,
            INVALIDIDSCANNER = 4

        }
        /// <summary>
        /// Only the most recent failure is kept, because each failure path overwrites this value.
        /// </summary>
        public IDSCANERROR IDSCANERROR_Value;
        /// <summary>
        /// The region name is used in auto-detect mode and the state name in manual mode.
        /// </summary>
        string scboRegionName = string.Empty, scboCountryName = string.Empty, scboStateName = string.Empty;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates no SDK objects and scans nothing. GetXMLString then returns an empty string,
        /// because the output text is still empty.
        /// </summary>
        public CIDScanShell900DX()
        {
        }
        #endregion

        #region Constructor with parameter
        /// <summary>
        /// Runs the complete scan-and-build sequence before returning. Only exceptions thrown while
        /// creating SDK objects are caught and turned into INVALIDSDK; exceptions from later steps,
        /// such as XML parsing, propagate out of the constructor.
        /// </summary>
        public CIDScanShell900DX(int iIDScanFor, string sRegionName, string sCountryName, string sStateName, bool bADetectState, snNetScanW.SLibExClass _sLibTemp, snNetScanWex.SLibExClass _sLibExTemp)
        {
            scboRegionName = sRegionName;
            scboCountryName = sCountryName;
            scboStateName = sStateName;
            bAutoDetectState = bADetectState;
            iIDScanTypeFor = iIDScanFor;
            // Only object creation is inside the try block, so an exception here ends construction
            // before the mapping file or the scanner is touched.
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
                _magLib = new snNetScanW.MagLibClass();
                _magLibEx = new snNetScanWex.MagLibClass();
            }
            catch (Exception ex)
            {
                // The exception object itself is discarded; only the INVALIDSDK category is kept.
                IDSCANERROR_Value = IDSCANERROR.INVALIDSDK;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
            // FileData is used here only to fetch the mapping text by its file name.
            fileData = new IniFileLib.FileData("Dummy", -1);
            if (null != fileData)
            {
                xmlstring = string.Empty;
                // The whole mapping file arrives as one string. An empty string stops construction
                // with INVALIDXMLFILE before the scanner is initialised.
                xmlstring = fileData.GetFixedDataString("IDScan_DriverLicenseMapping.xml");
                if (xmlstring == string.Empty)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDXMLFILE;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
            }
            // Everything else, including the scan itself, runs from this call.
            _InitSDK();

        }
        #endregion

        #region Method

        /// <summary>
        /// Selects the scanner, initialises the scanning library with the shared license and
        /// confirms a scanner type is present before initialising the other libraries. It then runs
        /// the scan and ends with _DumpImage on each path.
        /// </summary>
        private void _InitSDK()
        {
            // The default scanner is set on _sLibEx before InitLibrary runs on _sLib.
            _sLibEx.DefaultScanner = (short)CSSNConstants.SMARTSOURCES.EXSOURCE_ARTEC;
            // A negative result counts as failure, except -13, which the code lets through to the
            // scanner-type check.
            int iRes = _sLib.InitLibrary(CSSNCore.license);
            if (iRes < 0 && iRes != -13)
            {
                // INVALIDIDSCANNER is not among the errors GetXMLString hides, but no XML has been
                // built at this point, so it returns the empty text.
                IDSCANERROR_Value = IDSCANERROR.INVALIDIDSCANNER;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
            // A successful initialisation is not enough: a scanner type whose name resolves to
            // None also ends with INVALIDIDSCANNER.
            if (CSSNConstants.GetScannerNameByType(_sLib.ScannerType).Equals("None"))
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDIDSCANNER;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
            // The results of these four calls are stored in iRes but never tested; the sequence
            // goes straight on to the scan.
            iRes = _image.InitLibrary(CSSNCore.license);
            iRes = _idData.InitLibrary(CSSNCore.license);
            iRes = _barCode.InitLibrary(CSSNCore.license);
            iRes = _magLib.InitLibrary(CSSNCore.license);
            // _DumpImage runs again here even when an earlier step already ran it. On the success
            // path _MergedData has already run it, so only _magLibEx.UnInit repeats, because _sLib
            // and _sLibEx are already null.
            _ScanDocument();
            _DumpImage();
        }
        /// <summary>
        /// Scans both sides at the sr600 resolution, keeps each side as a JPG buffer and hands off
        /// to _ExtractData. It reads _sLib, which _DumpImage sets to null, so it works only before
        /// any _DumpImage call; calling it on a finished instance would dereference null.
        /// </summary>
        public void _ScanDocument()
        {
            _idDataEx.ResetIDFields();
            // IsScannerValid must equal exactly 1. Any other value is treated as no scanner and
            // reported as INVALIDINFORMATION, which GetXMLString hides.
            if (_sLib.IsScannerValid == 1)
            {
                int iRes = -1;
                _sLibEx.Duplex = (short)CSSNConstants.TSNScanDuplex.sdMain;
                _sLib.ScanHeight = -1;
                _sLib.ScanWidth = -1;
                _sLib.Resolution = (short)CSSNConstants.TSNScanResolution.sr600;
                // No file path is given; the following lines read the images back as in-memory JPG
                // buffers.
                iRes = _sLib.ScanToFileEx(string.Empty);
                // A negative scan result stops the method before any image is read.
                if (iRes < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
    
                iRes = _imageEx.GetImageBufferData("JPG", out imagebuffer);
                // iRes is overwritten by the rear-image call before the test below, so the test
                // checks only the rear result.
                iRes = _imageEx.GetImageBufferDataBack("JPG", out imagebufferback);

                if (iRes < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
            }
            else
            {
                // Reported as INVALIDINFORMATION rather than INVALIDIDSCANNER, so GetXMLString
                // returns empty text for this case.
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
            // Reached only when the scan and the tested buffer read succeeded.
            _ExtractData();
        }
        /// <summary>
        /// Fixes the region or state, runs duplex recognition, records which sources delivered
        /// data, takes the face and signature images, straightens both sides, then merges and
        /// cross-checks the fields. Errors inside the align helpers are recorded but do not stop
        /// this method, so the merge still runs; GetXMLString then returns empty text because
        /// INVALIDINFORMATION is recorded.
        /// </summary>
        private void _ExtractData()
        {
           
            // Stays -1 unless manual state selection replaces it. The value is passed on as the
            // state argument of DetectProcessDuplexEX.
            int iRes =-1;
           
                if (bAutoDetectState)
                {
                    // In auto-detect mode the region name is converted to its SDK number and no
                    // state is fixed here.
                    _idDataEx.RegionSet(CSSNUtilities.GetRegionIntValue(scboRegionName));
                }
                else
                {
                    // In manual mode the state name is looked up; a negative result ends
                    // extraction with INVALIDINFORMATION.
                    iRes = _idData.State2Id(scboStateName);
                    if (iRes < 0)
                    {
                        IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                        bValidLicenseInfor = false;
                        _DumpImage();
                        return;
                    }
                }
            // Outputs of DetectProcessDuplexEX; the two angles are later passed to the align
            // helpers.
            int iFrontAngle = 0, iBackAngle = 0,iScanSide=0; ;
            // The rest of the method treats a non-negative result as the state ID: it goes to the
            // face and signature calls and to _MergedData for the Delaware and Oklahoma rule.
            iRes = _idDataEx.DetectProcessDuplexEX(string.Empty, string.Empty, iRes, ref iScanSide, ref iFrontAngle, ref iBackAngle, (short)CSSNConstants.TSNDataFormat.dfNone);
            if (iRes < 0)
            {
                // Both flags are cleared so that nothing later treats the barcode or OCR as read.
                isOCRRead = false;
                isBarcodeRead = false;
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
            if (iRes > -1)
            {
               
                // Both objects are refreshed before any of their properties or raw data are read,
                // here and later in the merge.
                _idData.RefreshData();
                _barCode.RefreshData();
               
                string szRawData;
                // Only whether the raw barcode text is empty matters. iTmp is not checked, so an
                // unreadable barcode shows up only as empty text and a false isBarcodeRead.
                int iTmp = _barCode.GetRawData(out szRawData);
                if (szRawData != "")
                { isBarcodeRead = true; }
                else { isBarcodeRead = false; }
                
                    // OCR is marked as read whenever duplex processing succeeded; the OCR fields
                    // themselves are not checked.
                    isOCRRead = true;
              
                    // If the face image cannot be fetched, extraction ends before the signature,
                    // alignment, stripe read and merge, so no XML is built.
                    result = _idDataEx.GetFaceImageBuffer( string.Empty, out sFaceimagebuffer, "JPG", iRes);

                    if (result < 0)
                    {
                        IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                        bValidLicenseInfor = false;
                        _DumpImage();
                        return;
                    }

                  // A failed signature fetch stops extraction in the same way, so both images must
                  // be available for any output.
                  result = _idDataEx.GetSignatureImageBuffer(string.Empty, out sSignatureimagebuffer, "JPG", iRes);

                    if (result < 0)
                    {
                        IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                        bValidLicenseInfor = false;
                        _DumpImage();
                        return;
                    }
                
                // Front and rear are rotated by the angles from detection. Failures inside these
                // helpers only record an error; they do not return from this method.
                _AlignFrontImage(iFrontAngle);
                _AlignBackImage(iBackAngle);

            }
            // The magnetic stripe counts as read only when the SDK reports miRead. Process is then
            // run, so the merge can use the stripe fields.
            if (_magLib.WasCardSweeped() == (int)CSSNConstants.TMagStripeInfo.miRead)
            {

                isMagRead = true;
                _magLib.Process();

              
            }
            else
            {
                isMagRead = false;
            }
            
              // iRes here is the detection result, the same value used as the state ID above.
              _MergedData(iRes);
            // The cross-check runs after _MergedData has already called _DumpImage. It uses only
            // _barCode, _magLib and _idData, which _DumpImage does not clear.
            isIdVerifiedFlag = isIDVerified();
        }

        /// <summary>
        /// First rejects the card when both barcode and stripe were read and they disagree, after
        /// FormatString, on first name, last name or license number; a field that is empty on
        /// either side is skipped. It then scores barcode and stripe each against OCR on the same
        /// three fields and accepts when the combined score is at least 70.
        /// </summary>
        private bool isIDVerified()
        {
            if (isBarcodeRead && isMagRead)
            {
                
                // A barcode and stripe first name that still differ after FormatString reject the
                // card, whatever the percentages below would be.
                if (!string.IsNullOrEmpty(_barCode.NameFirst) && !string.IsNullOrEmpty(_magLib.NameFirst) && !CSSNDataMatching.FormatString(_barCode.NameFirst).Equals(CSSNDataMatching.FormatString(_magLib.NameFirst)))
                { 
                    return false;
                }
                if (!string.IsNullOrEmpty(_barCode.NameLast) && !string.IsNullOrEmpty(_magLib.NameLast) && !CSSNDataMatching.FormatString(_barCode.NameLast).Equals(CSSNDataMatching.FormatString(_magLib.NameLast)))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(_barCode.license) && !string.IsNullOrEmpty(_magLib.license) && !CSSNDataMatching.FormatString(_barCode.license).Equals(CSSNDataMatching.FormatString(_magLib.license)))
                {
                    return false;
                }
            }
            // Each percentage is the integer average of calculateMatch over the fields present on
            // both sides. With no comparable field it stays 0.
            int barcodeMatchPercentage = 0;
            int magMatchPercentage = 0;
            int finalMatchPercentage = 0;
            if (isBarcodeRead && isOCRRead)
            {
                int barcodeAndOcrTotalMatch = 0;
                int barcodeAndOcrCount = 0;
                if (!string.IsNullOrEmpty(_barCode.NameFirst) && !string.IsNullOrEmpty(_idData.NameFirst))
                {
                    barcodeAndOcrTotalMatch = barcodeAndOcrTotalMatch + CSSNDataMatching.calculateMatch(CSSNDataMatching.FormatString(_barCode.NameFirst), CSSNDataMatching.FormatString(_idData.NameFirst));
                    barcodeAndOcrCount++;
                }
                if (!string.IsNullOrEmpty(_barCode.NameLast) && !string.IsNullOrEmpty(_idData.NameLast))
                {
                    barcodeAndOcrTotalMatch = barcodeAndOcrTotalMatch + CSSNDataMatching.calculateMatch(CSSNDataMatching.FormatString(_barCode.NameLast), CSSNDataMatching.FormatString(_idData.NameLast));
                    barcodeAndOcrCount++;
                }
                if (!string.IsNullOrEmpty(_barCode.license) && !string.IsNullOrEmpty(_idData.license))
                {
                    barcodeAndOcrTotalMatch = barcodeAndOcrTotalMatch + CSSNDataMatching.calculateMatch(CSSNDataMatching.FormatString(_barCode.license), CSSNDataMatching.FormatString(_idData.license));
                    barcodeAndOcrCount++;
                }
                if (barcodeAndOcrCount > 0)
                {
                    // Example: scores of 90, 80 and 75 give 245 / 3 = 81 after integer division.
                    barcodeMatchPercentage = barcodeAndOcrTotalMatch / barcodeAndOcrCount;
                }
            }
            if (isMagRead && isOCRRead)
            {
                

                int magAndOcrTotalMatch = 0;
                int magAndOcrCount = 0;
                if (!string.IsNullOrEmpty(_magLib.NameFirst) && !string.IsNullOrEmpty(_idData.NameFirst))
                {
                    magAndOcrTotalMatch = magAndOcrTotalMatch + CSSNDataMatching.calculateMatch(CSSNDataMatching.FormatString(_magLib.NameFirst), CSSNDataMatching.FormatString(_idData.NameFirst));
                    magAndOcrCount++;
                }
                if (!string.IsNullOrEmpty(_magLib.NameLast) && !string.IsNullOrEmpty(_idData.NameLast))
                {
                    magAndOcrTotalMatch = magAndOcrTotalMatch + CSSNDataMatching.calculateMatch(CSSNDataMatching.FormatString(_magLib.NameLast), CSSNDataMatching.FormatString(_idData.NameLast));
                    magAndOcrCount++;
                }
                if (!string.IsNullOrEmpty(_magLib.license) && !string.IsNullOrEmpty(_idData.license))
                {
                    magAndOcrTotalMatch = magAndOcrTotalMatch + CSSNDataMatching.calculateMatch(CSSNDataMatching.FormatString(_magLib.license), CSSNDataMatching.FormatString(_idData.license));
                    magAndOcrCount++;
                }
                if (magAndOcrCount > 0)
                {
                    magMatchPercentage = magAndOcrTotalMatch / magAndOcrCount;
                }
            }
            // Example: a barcode score of 81 and a stripe score of 58 give (81 + 58) / 2 = 69,
            // which fails the 70 test.
            if (isBarcodeRead && isMagRead)
            {
                finalMatchPercentage = (barcodeMatchPercentage + magMatchPercentage) / 2;
            }
            else
            {
                // With only one source read, that source's score counts alone; with neither, the
                // result stays 0 and the ID is rejected.
                if (isBarcodeRead)
                {
                    finalMatchPercentage = barcodeMatchPercentage;
                }

                if (isMagRead)
                {
                    finalMatchPercentage = magMatchPercentage;
                }
            }
            // The bound is inclusive, so an average of exactly 70 passes.
            if (finalMatchPercentage >= 70)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Rotates the SDK's current main image by the given angle and re-reads it as a JPG into
        /// imagebuffer. On failure it records INVALIDINFORMATION and calls _DumpImage, but the
        /// caller keeps going.
        /// </summary>
        private void _AlignFrontImage(int angle)
        {
           
            if (_image.RotateImage("", angle, 0, string.Empty) >= 0)
            {
                if (_imageEx.GetImageBufferData("JPG", out imagebuffer) < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
                CSSNUtilities._GetImageFromBuffer(imagebuffer);
            }
            else
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
        }
        /// <summary>
        /// Temporarily makes the rear the main image, so the same rotate and read calls act on it,
        /// then switches back to the front.
        /// </summary>
        private void _AlignBackImage(int angle)
        {
           
            _imageEx.SetMainImage((int)CSSNConstants.TImage.imRear);
            if (_image.RotateImage("", angle, 0, string.Empty) >= 0)
            {
                int result = _imageEx.GetImageBufferData("JPG", out imagebuffer);
                // The switch back happens before the result check, so a failed read still leaves
                // the front as the main image. A failed rotation returns without switching back,
                // which leaves the rear as the main image.
                _imageEx.SetMainImage((int)CSSNConstants.TImage.imFront);
                if (result < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
                CSSNUtilities._GetImageFromBuffer(imagebuffer);
            }
            else
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }
        }

        /// <summary>
        /// Picks each output field from one source in a fixed order of preference: barcode, then
        /// magnetic stripe, then OCR. Barcode or stripe is used only when its read flag is set and
        /// its value is non-empty; OCR is the unchecked fallback, so a field can still end up
        /// empty. Example: the barcode was read but its NameFirst is empty, and the stripe was read
        /// with NameFirst set, so the stripe value is taken.
        /// </summary>
        private void _MergedData(int stateID)
        {
            // All fields are cleared first so that nothing from an earlier merge survives.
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
            bool iflag = false;

            // For these two states, the OCR first and middle names win whenever OCR found a middle
            // name, and iflag then skips the barcode and stripe choice for those two fields. The
            // last name still follows the usual order.
            if (stateID == (int)CSSNConstants.TState.stDelaware || stateID == (int)CSSNConstants.TState.stOklahoma)
            {
                if (!string.IsNullOrEmpty(_idData.NameMiddle))
                {
                    sFIRSTNAME = _idData.NameFirst;
                    sMIDDLENAME = _idData.NameMiddle;
                    iflag = true;
                }
            }
            
            if (iflag == false)
            {

                if (!string.IsNullOrEmpty(_barCode.NameFirst) && isBarcodeRead)
                {
                    sFIRSTNAME = _barCode.NameFirst;
                }
                else if (!string.IsNullOrEmpty(_magLib.NameFirst) && isMagRead)
                {
                    sFIRSTNAME = _magLib.NameFirst;
                }
                else
                {
                    sFIRSTNAME = _idData.NameFirst;
                }

                // A middle name of NONE from barcode or stripe is treated as absent and falls
                // through to the next source.
                if (!string.IsNullOrEmpty(_barCode.NameMiddle) && !_barCode.NameMiddle.Equals("NONE") && isBarcodeRead)
                {
                    sMIDDLENAME = _barCode.NameMiddle;
                }
                else if (!string.IsNullOrEmpty(_magLib.NameMiddle) && !_magLib.NameMiddle.Equals("NONE") && isMagRead)
                {
                    sMIDDLENAME = _magLib.NameMiddle;
                }
                else
                {
                    sMIDDLENAME = _idData.NameMiddle;
                }
            }

            if (!string.IsNullOrEmpty(_barCode.NameLast) && isBarcodeRead)
            {
                sLASTNAME = _barCode.NameLast;
            }
            else if (!string.IsNullOrEmpty(_magLib.NameLast) && isMagRead)
            {
                sLASTNAME = _magLib.NameLast;
            }
            else
            {
                sLASTNAME = _idData.NameLast;
            }
            if (!string.IsNullOrEmpty(_barCode.license) && isBarcodeRead)
            {
                sLICENSE = _barCode.license;
            }
            else if (!string.IsNullOrEmpty(_magLib.license) && isMagRead)
            {
                sLICENSE = _magLib.license;
            }
            else
            {
                sLICENSE = _idData.license;
            }
            if (!string.IsNullOrEmpty(_barCode.IssueDate) && isBarcodeRead)
            {
                sISSUEDATE = _barCode.IssueDate;
            }
            else if (!string.IsNullOrEmpty(_magLib.Issue) && isMagRead)
            {
                sISSUEDATE = _magLib.Issue;
            }
            else
            {
                sISSUEDATE = _idData.IssueDate;
            }
            if (!string.IsNullOrEmpty(_barCode.DateOfBirth) && isBarcodeRead)
            {
                sDATEOFBIRTH = _barCode.DateOfBirth;
            }
            else if (!string.IsNullOrEmpty(_magLib.DateOfBirth) && isMagRead)
            {
                sDATEOFBIRTH = _magLib.DateOfBirth;
            }
            else
            {
                sDATEOFBIRTH = _idData.DateOfBirth;
            }
            if (!string.IsNullOrEmpty(_barCode.ExpirationDate) && isBarcodeRead)
            {
                sEXPIRATIONDATE = _barCode.ExpirationDate;
            }
            else if (!string.IsNullOrEmpty(_magLib.ExpirationDate) && isMagRead)
            {
                sEXPIRATIONDATE = _magLib.ExpirationDate;
            }
            else
            {
                sEXPIRATIONDATE = _idData.ExpirationDate;
            }
            if (!string.IsNullOrEmpty(_barCode.Address) && isBarcodeRead)
            {
                sADDRESS = _barCode.Address;
            }
            else if (!string.IsNullOrEmpty(_magLib.Address) && isMagRead)
            {
                sADDRESS = _magLib.Address;
            }
            else
            {
                sADDRESS = _idData.Address;
            }
            if (!string.IsNullOrEmpty(_barCode.City) && isBarcodeRead)
            {
                sCITY = _barCode.City;
            }
            else if (!string.IsNullOrEmpty(_magLib.City) && isMagRead)
            {
                sCITY = _magLib.City;
            }
            else
            {
                sCITY = _idData.City;
            }
            if (!string.IsNullOrEmpty(_barCode.Zip) && isBarcodeRead)
            {
                sZIP = _barCode.Zip;
            }
            else if (!string.IsNullOrEmpty(_magLib.Zip) && isMagRead)
            {
                sZIP = _magLib.Zip;
            }
            else
            {
                sZIP = _idData.Zip;
            }
            if (!string.IsNullOrEmpty(_barCode.State) && isBarcodeRead)
            {
                sSTATE = _barCode.State;
            }
            else if (!string.IsNullOrEmpty(_magLib.State) && isMagRead)
            {
                sSTATE = _magLib.State;
            }
            else
            {
                sSTATE = _idData.State;
            }

           
                // Because sCOUNTRY was cleared above, the country is always taken from
                // _idDataEx.IdCountry; barcode and stripe are not consulted for it.
                if (string.IsNullOrEmpty(sCOUNTRY))
                {
                    sCOUNTRY = _idDataEx.IdCountry;
                }
            
            if (!string.IsNullOrEmpty(_barCode.Sex) && isBarcodeRead)
            {
                sSEX = _barCode.Sex;
            }
            else if (!string.IsNullOrEmpty(_magLib.Sex) && isMagRead)
            {
                sSEX = _magLib.Sex;
            }
            else
            {
                sSEX = _idData.Sex;
            }
            if (!string.IsNullOrEmpty(_barCode.Class) && isBarcodeRead)
            {
                sCLASS = _barCode.Class;
            }
            else if (!string.IsNullOrEmpty(_magLib.Class) && isMagRead)
            {
                sCLASS = _magLib.Class;
            }
            else
            {
                sCLASS = _idData.Class;
            }
            // Restriction has no barcode source: the stripe comes first, then OCR.
            if (!string.IsNullOrEmpty(_magLib.Restriction) && isMagRead)
            {
                sRESTRICTION = _magLib.Restriction;
            }
            else
            {
                sRESTRICTION = _idData.Restriction;
            }

            // The XML is built from the fields just set. _DumpImage then releases the scanner
            // objects before isIDVerified runs in the caller.
            CreateValueToXmlEditorOrSearchingStringString();
            _DumpImage();
        }
        /// <summary>
        /// Builds xmlEditorOrSearchingString by walking the child elements of the mapping file's
        /// root. For each recognised field name it emits an element holding the merged value and a
        /// QuickSearch flag. Output order follows the mapping's element order, a name that appears
        /// twice is emitted twice, and unrecognised names are skipped.
        /// </summary>
        private void CreateValueToXmlEditorOrSearchingStringString()
        {

            string sXmlValue = string.Empty;
            string sNodeName = string.Empty;
            string quickSearch = string.Empty;
            string Node1 = string.Empty;
            // Cleared first so that a second build does not append to the previous one.
            xmlEditorOrSearchingString = string.Empty;
            // With no mapping text the output stays empty, without even the DriverLicenceMapping
            // wrapper.
            if (!xmlstring.Equals(string.Empty))
            {
               
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                   
                // LoadXml throws on malformed text, and nothing in the call chain up to the
                // constructor catches the exception.
                xDoc.LoadXml(xmlstring);
                // The document's first child is taken as the root, so the mapping text must begin
                // with its root element. A leading XML declaration or comment would be picked
                // instead; it has no children, so only an empty wrapper results.
                System.Xml.XmlNode _xmlNode = xDoc.FirstChild;
                if (_xmlNode.HasChildNodes)
                {
                                   
                    for (int i = 0; i < _xmlNode.ChildNodes.Count; i++)
                    {
                        
                                quickSearch = string.Empty;
                                sXmlValue = string.Empty;
                                sNodeName = string.Empty;
                                Node1 = string.Empty;


                                // Each field element is read by position. The text of its first
                                // child decides whether the field is emitted at all: empty text
                                // means it is skipped. The text of its second child sets
                                // QuickSearch: empty or 0 gives an empty flag, and anything else
                                // gives 1. A field element with fewer than two children makes
                                // NextSibling null and throws.
                                if (_xmlNode.ChildNodes[i].LocalName.Equals(FIRSTNAME))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    // The entry is written only when the first child's text is
                                    // non-empty.
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            // Name fields always wrap the value in a fixed Text
                                            // element, for example
                                            // <FIRSTNAME><Text>value</Text><QuickSearch>1</QuickSearch></FIRSTNAME>.
                                            // The value is escaped, so characters such as & and <
                                            // in card data cannot break the record.
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<FIRSTNAME><Text>" + _EscapeXmlText(sFIRSTNAME) + "</Text>" +
                                                                            "<QuickSearch>1</QuickSearch></FIRSTNAME>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<FIRSTNAME><Text>" + _EscapeXmlText(sFIRSTNAME) + "</Text>" +
                                                                           "<QuickSearch></QuickSearch></FIRSTNAME>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(MIDDLENAME))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<MIDDLENAME><Text>" + _EscapeXmlText(sMIDDLENAME) + "</Text>" +
                                                                            "<QuickSearch>1</QuickSearch></MIDDLENAME>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<MIDDLENAME><Text>" + _EscapeXmlText(sMIDDLENAME) + "</Text>" +
                                                                           "<QuickSearch></QuickSearch></MIDDLENAME>";
                                        }
                                    }


                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(LASTNAME))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LASTNAME><Text>" + _EscapeXmlText(sLASTNAME) + "</Text>" +
                                                                            "<QuickSearch>1</QuickSearch></LASTNAME>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LASTNAME><Text>" + _EscapeXmlText(sLASTNAME) + "</Text>" +
                                                                           "<QuickSearch></QuickSearch></LASTNAME>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(LICENSEID))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            // From LICENSEID on, the first child's text itself
                                            // becomes the tag around the value, inserted without
                                            // escaping, so it must be a valid XML name. For
                                            // example, the text Number yields
                                            // <LICENSEID><Number>D1234</Number><QuickSearch>1</QuickSearch></LICENSEID>.
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LICENSEID><" + sXmlValue + ">" + _EscapeXmlText(sLICENSE) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></LICENSEID>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LICENSEID><" + sXmlValue + ">" + _EscapeXmlText(sLICENSE) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></LICENSEID>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(DATEOFBIRTH))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<DATEOFBIRTH><" + sXmlValue + ">" + _EscapeXmlText(sDATEOFBIRTH) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></DATEOFBIRTH>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<DATEOFBIRTH><" + sXmlValue + ">" + _EscapeXmlText(sDATEOFBIRTH) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></DATEOFBIRTH>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(EXPIRATIONDATE))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<EXPIRATIONDATE><" + sXmlValue + ">" + _EscapeXmlText(sEXPIRATIONDATE) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></EXPIRATIONDATE>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<EXPIRATIONDATE><" + sXmlValue + ">" + _EscapeXmlText(sEXPIRATIONDATE) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></EXPIRATIONDATE>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(ISSUEDATE))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ISSUEDATE><" + sXmlValue + ">" + _EscapeXmlText(sISSUEDATE) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></ISSUEDATE>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ISSUEDATE><" + sXmlValue + ">" + _EscapeXmlText(sISSUEDATE) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></ISSUEDATE>";
                                        }
                                    }
                                }
                              
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(ADDRESS))
                                {
                                    // The address is extended in the field itself with city, state
                                    // and ZIP, for example 1 MAIN ST, TOWN, ST 00000. Empty parts
                                    // still leave their separators behind, and a second ADDRESS
                                    // element in the mapping would append them again.
                                    sADDRESS = sADDRESS + ", " + sCITY + ", " + sSTATE + " " + sZIP;
                                   
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ADDRESS><" + sXmlValue + ">" + _EscapeXmlText(sADDRESS) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></ADDRESS>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ADDRESS><" + sXmlValue + ">" + _EscapeXmlText(sADDRESS) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></ADDRESS>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(COUNTRY))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<COUNTRY><" + sXmlValue + ">" + _EscapeXmlText(sCOUNTRY) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></COUNTRY>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<COUNTRY><" + sXmlValue + ">" + _EscapeXmlText(sCOUNTRY) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></COUNTRY>";
                                        }
                                    }

                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(SEX))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;

                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<SEX><" + sXmlValue + ">" + _EscapeXmlText(sSEX) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></SEX>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<SEX><" + sXmlValue + ">" + _EscapeXmlText(sSEX) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></SEX>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(RESTRICTION))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<RESTRICTION><" + sXmlValue + ">" + _EscapeXmlText(sRESTRICTION) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></RESTRICTION>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<RESTRICTION><" + sXmlValue + ">" + _EscapeXmlText(sRESTRICTION) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></RESTRICTION>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(CLASS))
                                {
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    
                                    sNodeName = _xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();
                                    if (_xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals(string.Empty) || _xmlNode.ChildNodes[i].SelectSingleNode(sNodeName).InnerText.Equals("0"))
                                    {
                                        quickSearch = "0";
                                    }
                                    else
                                    {
                                        quickSearch = "1";
                                    }
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        if (quickSearch.Equals("1"))
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<CLASS><" + sXmlValue + ">" + _EscapeXmlText(sCLASS) + "</" + sXmlValue + ">" +
                                                                            "<QuickSearch>1</QuickSearch></CLASS>";
                                        }
                                        else
                                        {
                                            xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<CLASS><" + sXmlValue + ">" + _EscapeXmlText(sCLASS) + "</" + sXmlValue + ">" +
                                                                           "<QuickSearch></QuickSearch></CLASS>";
                                        }
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(PORTRAIT))
                                {
                                    // The face buffer reaches the Portrait property only through
                                    // this branch, so without a PORTRAIT element in the mapping
                                    // the property stays empty.
                                    sPORTRAIT = sFaceimagebuffer;
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        // Portrait and signature entries carry a fixed marker text
                                        // instead of the image data and never set QuickSearch.
                                        // Their mapping elements need only one child.
                                        xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<PORTRAIT><Text>PRIMARYPORTRAIT</Text>" +
                                                                        "<QuickSearch></QuickSearch></PORTRAIT>";
                                    }
                                }
                                else if (_xmlNode.ChildNodes[i].LocalName.Equals(SIGNATURE))
                                {
                                    // Like the portrait, the signature buffer is exposed through
                                    // the Signature property only when the mapping lists
                                    // SIGNATURE.
                                    sSIGNATURE = sSignatureimagebuffer;
                                    Node1 = _xmlNode.ChildNodes[i].FirstChild.Name;
                                    sXmlValue = _xmlNode.ChildNodes[i].SelectSingleNode(Node1).InnerText;
                                    if (!sXmlValue.Equals(string.Empty) || !sXmlValue.Equals(""))
                                    {
                                        xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<SIGNATURE><Text>SIGNATURE</Text>" +
                                                                        "<QuickSearch></QuickSearch></SIGNATURE>";
                                    }
                                }
                              
                            }
                
                        }
                // The wrapper is added whenever mapping text exists, even if no field element
                // matched.
                xmlEditorOrSearchingString = "<DriverLicenceMapping>" + xmlEditorOrSearchingString + "</DriverLicenceMapping>";
                    
                }
            }
        

        /// <summary>
        /// SecurityElement.Escape replaces &lt;, &gt;, &amp;, double quotes and single quotes with
        /// entities. For null it returns null, which string concatenation then turns into empty
        /// text.
        /// </summary>
        private static string _EscapeXmlText(string value)
        {
            return System.Security.SecurityElement.Escape(value);
        }

        /// <summary>
        /// Releases the scanner objects: it drops the reference to _sLib without uninitialising it,
        /// uninitialises and drops _sLibEx, and uninitialises _magLibEx while keeping the
        /// reference. It can run several times per scan; the null checks limit the _sLib and
        /// _sLibEx parts to one run each, while _magLibEx.UnInit runs on every call. The other SDK
        /// objects are left in place, and the later cross-check relies on that.
        /// </summary>
        private void _DumpImage()
        {
            if(_sLib!=null)
            _sLib = null;
            if (_sLibEx != null)
            {
                _sLibEx.UnInit();
                _sLibEx = null;
            }
            if (_magLibEx != null)
            _magLibEx.UnInit();
        }
        #endregion

        #region Variables

      
        /// <summary>
        /// Set in the constructor, where it supplies the mapping text.
        /// </summary>
        IniFileLib.FileData fileData = null;

        #endregion


        #region Properties

        /// <summary>
        /// True while no failure has been recorded. The public setter can overwrite it, which also
        /// changes what GetXMLString returns.
        /// </summary>
        public Boolean bIsValidLicenseInformation
        {
            get { return bValidLicenseInfor; }
            set { bValidLicenseInfor = value; }
        }
        
        /// <summary>
        /// Face image as a JPG buffer string from the SDK. It is filled only when the mapping has a
        /// PORTRAIT element; setting it affects nothing else.
        /// </summary>
        public string Portrait
        {
            get { return sPORTRAIT; }
            set { sPORTRAIT = value; }
        }
        /// <summary>
        /// Signature image as a JPG buffer string. It is filled only when the mapping has a
        /// SIGNATURE element; setting it affects nothing else.
        /// </summary>
        public string Signature
        {
            get { return sSIGNATURE; }
            set { sSIGNATURE = value; }
        }
        /// <summary>
        /// An empty string is returned once a license, mapping-file or information error has been
        /// recorded. An SDK or scanner error still returns whatever record text was built, and that
        /// is empty if the scan never reached the merge step. While no error is recorded (the value
        /// keeps its default, INVALIDLICENSE) the built record is returned.
        /// </summary>
        public string GetXMLString()
        {
            if (!bValidLicenseInfor && (IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDLICENSE) || IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDXMLFILE) || IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDINFORMATION)))
            {
                return "";
            }
            else
            {
                return xmlEditorOrSearchingString;
            }
        }
        #endregion

    }
}
