/*
 * Scans one ID document through the scanner SDK and turns the recognised fields into a small XML
 * string shaped by a mapping file. The parameterised constructor does all the work in a fixed
 * chain: it reads the mapping XML, _InitSDK initialises the libraries, _ScanDocument captures the
 * image, ExtractData recognises the state layout and pulls the face and signature buffers, and
 * CreateValueToXmlEditorOrSearchingStringString builds the output before _DumpImage releases the
 * scanner. A step whose check fails records an IDSCANERROR value, clears bValidLicenseInfor,
 * releases the scanner and returns, so no later step runs. Callers then read GetXMLString and the
 * field properties, which hold what the last build stored.
 */
using System;
using System.Xml;

namespace CIDScanDriverLicenseLib
{
    public class CIDScanDriverLicense
    {
        #region Variables
        public string _signImage = string.Empty;
        public string _faceImage = string.Empty;
        public string filePath = string.Empty;
        /// <summary>
        /// Backing fields for the public properties. The XML builder resets every one of them to
        /// empty before each build and then fills only those whose mapping entry is present in the
        /// mapping file.
        /// </summary>
        private string sFIRSTNAME = string.Empty;

        private string sLASTNAME = string.Empty;
        private string sMIDDLENAME = string.Empty;
        private string sID = string.Empty;
        private string sLICENSE = string.Empty;
        private string sDATEOFBIRTH = string.Empty;
        private string sEXPIRATIONDATE = string.Empty;
        private string sISSUEDATE = string.Empty;
        private string sADDRESS = string.Empty;
        private string sCITY = string.Empty;
        private string sZIP = string.Empty;
        private string sSTATE = string.Empty;
        private string sCOUNTRY = string.Empty;
        private string sSEX = string.Empty;
        private string sRESTRICTION = string.Empty;
        private string sCLASS = string.Empty;
        private string sHIGHT = string.Empty;
        private string sPORTRAIT = string.Empty;
        private string sSIGNATURE = string.Empty;

        /// <summary>
        /// _sLib and _sLibEx are handed in by the caller rather than created here. _DumpImage calls
        /// UnInit on _sLibEx and drops both references, so the caller's scanner library instance is
        /// uninitialised once this object finishes or fails.
        /// </summary>
        public snNetScanW.SLibExClass _sLib;
        public snNetScanWex.SLibExClass _sLibEx;
        public snNetScanW.CImageClass _image;
        public snNetScanWex.CImageClass _imageEx;
        public snNetScanW.IdDataClass _idData;
        public snNetScanWex.IdDataClass _idDataEx;

        //Xml tag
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
        /// <summary>
        /// The builder never compares against PASSPORTNUMBER, PERSONALNUMBER, NATIONALITY or
        /// PLACEOFBIRTH, so mapping entries with these names are skipped and add nothing to the
        /// output.
        /// </summary>
        public string PASSPORTNUMBER = "PASSPORTNUMBER";
        public string PERSONALNUMBER = "PERSONALNUMBER";
        public string NATIONALITY = "NATIONALITY";
        public string PLACEOFBIRTH = "PLACEOFBIRTH";


        /*global variable for validating license information*/
        private bool bValidLicenseInfor = true;
        /// <summary>
        /// Raw text of the mapping file, read once in the constructor. An empty value stops
        /// construction before any scanning is done.
        /// </summary>
        private string xmlstring = string.Empty;
        /// <summary>
        /// Output of the builder: concatenated field elements wrapped in a DriverLicenceMapping
        /// root. GetXMLString returns it unless certain errors are recorded.
        /// </summary>
        private string xmlEditorOrSearchingString = string.Empty;
        /// <summary>
        /// Receives the scanned page as a JPG buffer from _imageEx in _ScanDocument.
        /// </summary>
        public string imagebuffer;
        /// <summary>
        /// Face and signature buffers filled by ExtractData. The builder copies them into the
        /// Portrait and Signature properties; they are not written into the XML.
        /// </summary>
        public string sFaceimagebuffer;
        public string sSignatureimagebuffer;
        /// <summary>
        /// Reason for the last failure. Only GetXMLString reads it in this class, and only together
        /// with bValidLicenseInfor being false.
        /// </summary>
        public enum IDSCANERROR
        {
            INVALIDLICENSE,
            INVALIDINFORMATION,
            INVALIDXMLFILE,
            INVALIDSDK,
            INVALIDIDSCANNER
        }
        public IDSCANERROR IDSCANERROR_Value;

        int iIDScanTypeFor = 0;

        /// <summary>
        /// The region name is used only when auto-detecting the state. The state name is used only
        /// when auto-detection is off.
        /// </summary>
        private string scboRegionName = string.Empty;
        private string scboCountryName = string.Empty;
        private string scboStateName = string.Empty;
        private bool bAutoDetectState = false;
        /// <summary>
        /// Source of the mapping file text. It is created fresh in the parameterised constructor.
        /// </summary>
        private IniFileLib.FileData _fileData = null;
        #endregion
        #region Public Constructor
        /// <summary>
        /// Runs no scan. The XML stays empty and the validity flag stays true, so GetXMLString
        /// returns an empty string.
        /// </summary>
        public CIDScanDriverLicense()
        { }
        /// <summary>
        /// Runs the whole scan synchronously. Results are ready when the constructor returns, and
        /// failures are reported only through IDSCANERROR_Value and bIsValidLicenseInformation,
        /// never by throwing from the shown steps.
        /// </summary>
        public CIDScanDriverLicense(int iIDScanFor, string sRegionName, string sCountryName, string sStateName, bool bADetectState, snNetScanW.SLibExClass _sLibTemp, snNetScanWex.SLibExClass _sLibExTemp)
        {
            scboRegionName = sRegionName;
            scboCountryName = sCountryName;
            scboStateName = sStateName;
            bAutoDetectState = bADetectState;
            iIDScanTypeFor = 0;
            iIDScanTypeFor = iIDScanFor;
            
            // Any exception while assigning the supplied libraries or creating the four SDK data
            // objects is reported as INVALIDSDK. If _sLibEx was already assigned, _DumpImage still
            // uninitialises it.
            try
            {
                _sLib = _sLibTemp;
                _sLibEx = _sLibExTemp;
                _image = new snNetScanW.CImageClass();
                _imageEx = new snNetScanWex.CImageClass();
                _idData = new snNetScanW.IdDataClass();
                _idDataEx = new snNetScanWex.IdDataClass();
            }
            catch (Exception)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDSDK;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }

            // The mapping file is read before the scanner is initialised. An empty result ends
            // construction with INVALIDXMLFILE, and _DumpImage still uninitialises the supplied
            // library.
            _fileData = new IniFileLib.FileData("Dummy", -1);
            if (_fileData != null)
            {
                xmlstring = string.Empty;
               xmlstring= _fileData.GetFixedDataString("IDScan_DriverLicenseMapping.xml");
                if (xmlstring == string.Empty)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDXMLFILE;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
            }
            // Continues the chain. _InitSDK scans, and its callees extract and build, so nothing
            // further is needed after this call.
            _InitSDK();
        }
        #endregion
        /// <summary>
        /// Has an empty body even though each scan calls it. The per-field reset happens in the XML
        /// builder instead.
        /// </summary>
        public void _ClearLastScanData()
        { }

        #region Public Function

        /// <summary>
        /// Initialises the base library with the shared licence key and checks that a scanner is
        /// present. It then initialises the image and data libraries and starts the scan. Calling
        /// it after _DumpImage hits the nulled _sLibEx and _sLib references.
        /// </summary>
        public void _InitSDK()
        {
            // The scanner choice is set on the extended library before the base library is
            // initialised.
            _sLibEx.DefaultScanner = 13;
            int nCode = _sLib.InitLibrary(CIDScanLib.CSSNCore.license);
            // Negative codes mean failure, except -13, which lets initialisation carry on as if it
            // had succeeded.
            if (nCode < 0 && nCode != -13)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDIDSCANNER;
                bValidLicenseInfor = false;
                _DumpImage();
            }
            else
            {

                string scannername = string.Empty;
                // A scanner type that maps to the name "None" is treated as no scanner attached.
                scannername = CIDScanLib.CSSNConstants.GetScannerNameByType(_sLib.ScannerType);
                if (scannername.Equals("None"))
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDIDSCANNER;
                    bValidLicenseInfor = false;
                    _DumpImage();
                }
                else
                {
                    // Each assignment overwrites nCode, and neither result is tested before
                    // scanning starts.
                    nCode = _image.InitLibrary(CIDScanLib.CSSNCore.license);
                    nCode = _idData.InitLibrary(CIDScanLib.CSSNCore.license);
                    _ScanDocument();
                }
            }
        }

        public void _ScanDocument()
        {
            _ClearLastScanData();

            // Only a value of exactly 1 counts as a usable scanner. Any other value ends with
            // INVALIDINFORMATION.
            if (_sLib.IsScannerValid == 1)
            {
                _sLib.Resolution = 300;
                _sLib.ScanHeight = -1;
                _sLib.ScanWidth = -1;
                // Scans at the 300 resolution set above. Any negative code stops the chain before
                // the image buffer is read.
                int nCode = _sLib.ScanToFileEx(string.Empty);
                if (nCode < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }


                // Fetches the scanned page as a JPG into the public imagebuffer field. A negative
                // code also stops the chain, so ExtractData runs only after both scan steps
                // succeed.
                nCode = _imageEx.GetImageBufferData("JPG", out imagebuffer);
                if (nCode < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }

            }
            else
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }

            ExtractData();

        }

        /// <summary>
        /// Turns the scanned image into field data. It first obtains a state id, then processes the
        /// image for that state, then fetches the face and signature buffers for the same id, and
        /// finally builds the XML and releases the scanner.
        /// </summary>
        public void ExtractData()
        {
            int nCode = -1;

            if (bAutoDetectState)
            {
                // The region is set on the extended data object so that auto-detection searches
                // within it.
                _idDataEx.RegionSet(CIDScanLib.CSSNUtilities.GetRegionIntValue( scboRegionName));
                // The non-negative return value is used directly as the state id in ProcState and
                // in both image-buffer calls below.
                nCode = _idData.AutoDetectState(string.Empty);
                if (nCode < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
            }
            else
            {

                // Converts the configured state name into the same kind of id that auto-detection
                // returns. A negative value means the name was not accepted.
                nCode = _idData.State2Id((scboStateName));
                if (nCode < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidLicenseInfor = false;
                    _DumpImage();
                    return;
                }
            }

            // Processes the image with the rules for state nCode. The field properties read by the
            // builder, such as NameFirst or DateOfBirth4, are only meaningful after this succeeds.
            int nResult = _idData.ProcState(string.Empty, nCode);
            if (nResult < 0)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }


            // The face and signature buffers are requested as JPG for the same state id. A failure
            // on either one ends the run with no XML built.
            nResult = _idDataEx.GetFaceImageBuffer(string.Empty, out sFaceimagebuffer,"JPG", nCode);
            if (nResult < 0)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }

            nResult = _idDataEx.GetSignatureImageBuffer(string.Empty, out sSignatureimagebuffer,"JPG", nCode);
            if (nResult < 0)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidLicenseInfor = false;
                _DumpImage();
                return;
            }


            // The XML is built before _DumpImage. _DumpImage leaves _idData and _idDataEx
            // untouched, but the build must still come first, because nothing is built after the
            // scanner is released.
            CreateValueToXmlEditorOrSearchingStringString();
            _DumpImage();

        }

        /// <summary>
        /// Reads stored state only and never rescans. The result reflects the scan run by the
        /// constructor, or an empty string for the default constructor.
        /// </summary>
        public string GetXMLString()
        {
            // Callers get an empty string once a licence, information or mapping-file error has
            // been recorded. INVALIDSDK and INVALIDIDSCANNER are not in this list, so with those
            // errors the last built string is returned; it is empty if no scan completed. While no
            // error is recorded (the value keeps its default, INVALIDLICENSE) the built XML is
            // returned.
            if (!bValidLicenseInfor && (IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDLICENSE) || IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDINFORMATION) || IDSCANERROR_Value.Equals(IDSCANERROR.INVALIDXMLFILE)))
            {
                return "";
            }
            return xmlEditorOrSearchingString;
        }

        #endregion
        #region Private Function
        /// <summary>
        /// Walks the children of the mapping file's first node. For each child whose name matches a
        /// known field, it appends one element holding that field's scanned value, so the output
        /// order follows the mapping file. Children with other names are skipped. If no child
        /// matches, the result is an empty DriverLicenceMapping element.
        /// </summary>
        private void CreateValueToXmlEditorOrSearchingStringString()
        {
            // With empty mapping text nothing is built, and xmlEditorOrSearchingString keeps its
            // previous value.
            if (xmlstring != string.Empty)
            {
                XmlDocument doc = new XmlDocument();
                // LoadXml throws XmlException on malformed text. No step here catches it, so the
                // exception propagates out of the constructor.
                doc.LoadXml(xmlstring);

                // FirstChild is the first node of the document, so the mapping root must come
                // first. A leading XML declaration or comment would be picked instead, and it has
                // no element children.
                XmlNode mainNode = doc.FirstChild;

                string sText = string.Empty;
                string sQuickSearch = string.Empty;
                string xmlTag = string.Empty;

                string schildnodeTag = string.Empty;

                xmlEditorOrSearchingString = string.Empty;
                // Refreshes the SDK data object before the loop reads its properties. The output
                // and all backing fields are cleared so values from an earlier build cannot leak
                // into this one.
                _idData.RefreshData();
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


                if (mainNode.HasChildNodes)
                {
                    for (int i = 0; i < mainNode.ChildNodes.Count; i++)
                    {
                        sQuickSearch = string.Empty;
                        sText = string.Empty;
                        xmlTag = string.Empty;
                        schildnodeTag = string.Empty;

                        if (mainNode.ChildNodes[i].LocalName.Equals(FIRSTNAME))
                        {
                            sFIRSTNAME = _idData.NameFirst;

                            // The first child element's name is used as the path to re-select that
                            // same child. Its text decides whether the entry is emitted, and for
                            // most fields it also names the element that wraps the value.
                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            // The second child decides the quick-search flag. Empty text or "0"
                            // produce an empty QuickSearch element, and any other text produces
                            // QuickSearch 1. A field entry with fewer than two child elements
                            // makes NextSibling null and throws.
                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            // Both sides compare against the empty string, so an entry is written
                            // only when the first child's text is non-empty.
                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    // Name fields always use a fixed Text element around the
                                    // scanned value, whatever the first child's text says.
                                    xmlEditorOrSearchingString += "<FIRSTNAME>" + "<Text>" + sFIRSTNAME + "</Text>" + "<QuickSearch>1</QuickSearch></FIRSTNAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<FIRSTNAME>" + "<Text>" + sFIRSTNAME + "</Text>" + "<QuickSearch></QuickSearch></FIRSTNAME>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(MIDDLENAME))
                        {
                            sMIDDLENAME = _idData.NameMiddle;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<MIDDLENAME>" + "<Text>" + sMIDDLENAME + "</Text>" + "<QuickSearch>1</QuickSearch></MIDDLENAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<MIDDLENAME>" + "<Text>" + sMIDDLENAME + "</Text>" + "<QuickSearch></QuickSearch></MIDDLENAME>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(LASTNAME))
                        {
                            sLASTNAME = _idData.NameLast;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<LASTNAME>" + "<Text>" + sLASTNAME + "</Text>" + "<QuickSearch>1</QuickSearch></LASTNAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<LASTNAME>" + "<Text>" + sLASTNAME + "</Text>" + "<QuickSearch></QuickSearch></LASTNAME>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(LICENSEID))
                        {
                            sLICENSE = _idData.license;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    // For example, a mapping child LICENSEID holding Text "Number"
                                    // and QuickSearch "1", with a scanned licence of D123, appends
                                    // LICENSEID containing Number with D123, followed by
                                    // QuickSearch 1. The first child's text becomes the tag name
                                    // and is inserted as written.
                                    xmlEditorOrSearchingString += "<LICENSEID>" + "<" + sText + ">" + sLICENSE + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></LICENSEID>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<LICENSEID>" + "<" + sText + ">" + sLICENSE + "</" + sText + ">" + "<QuickSearch></QuickSearch></LICENSEID>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(DATEOFBIRTH))
                        {
                            // The date fields come from the extended data object's DateOfBirth4,
                            // ExpirationDate4 and IssueDate4 properties. The base object is not
                            // used for them.
                            sDATEOFBIRTH = _idDataEx.DateOfBirth4;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<DATEOFBIRTH>" + "<" + sText + ">" + sDATEOFBIRTH + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></DATEOFBIRTH>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<DATEOFBIRTH>" + "<" + sText + ">" + sDATEOFBIRTH + "</" + sText + ">" + "<QuickSearch></QuickSearch></DATEOFBIRTH>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(EXPIRATIONDATE))
                        {
                            sEXPIRATIONDATE = _idDataEx.ExpirationDate4;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<EXPIRATIONDATE>" + "<" + sText + ">" + sEXPIRATIONDATE + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></EXPIRATIONDATE>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<EXPIRATIONDATE>" + "<" + sText + ">" + sEXPIRATIONDATE + "</" + sText + ">" + "<QuickSearch></QuickSearch></EXPIRATIONDATE>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(ISSUEDATE))
                        {
                            sISSUEDATE = _idDataEx.IssueDate4;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<ISSUEDATE>" + "<" + sText + ">" + sISSUEDATE + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></ISSUEDATE>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<ISSUEDATE>" + "<" + sText + ">" + sISSUEDATE + "</" + sText + ">" + "<QuickSearch></QuickSearch></ISSUEDATE>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(ADDRESS))
                        {
                            sADDRESS = _idData.Address;
                            // Joins street, city, state and zip into one value. For example, parts
                            // "A", "B", "C" and "D" give "A, B, C D". The City, State and Zip
                            // properties themselves stay empty.
                            sADDRESS = sADDRESS + ", " +_idData.City+ ", " + _idData.State + " " + _idData.Zip;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<ADDRESS>" + "<" + sText + ">" + sADDRESS + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></ADDRESS>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<ADDRESS>" + "<" + sText + ">" + sADDRESS + "</" + sText + ">" + "<QuickSearch></QuickSearch></ADDRESS>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(COUNTRY))
                        {
                            // Country is taken from the extended data object; the other non-date
                            // fields come from the base object.
                            sCOUNTRY = _idDataEx.IdCountry;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<COUNTRY>" + "<" + sText + ">" + sCOUNTRY + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></COUNTRY>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<COUNTRY>" + "<" + sText + ">" + sCOUNTRY + "</" + sText + ">" + "<QuickSearch></QuickSearch></COUNTRY>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(SEX))
                        {
                            sSEX = _idData.Sex;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<SEX>" + "<" + sText + ">" + sSEX + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></SEX>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<SEX>" + "<" + sText + ">" + sSEX + "</" + sText + ">" + "<QuickSearch></QuickSearch></SEX>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(RESTRICTION))
                        {
                            sRESTRICTION = _idData.Restriction;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<RESTRICTION>" + "<" + sText + ">" + sRESTRICTION + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></RESTRICTION>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<RESTRICTION>" + "<" + sText + ">" + sRESTRICTION + "</" + sText + ">" + "<QuickSearch></QuickSearch></RESTRICTION>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(CLASS))
                        {
                            sCLASS = _idData.Class;

                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;

                            xmlTag = mainNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals(string.Empty) || mainNode.ChildNodes[i].SelectSingleNode(xmlTag).InnerText.Equals("0"))
                                sQuickSearch = "0";
                            else
                                sQuickSearch = "1";

                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                if (sQuickSearch.Equals("1"))
                                {
                                    xmlEditorOrSearchingString += "<CLASS>" + "<" + sText + ">" + sCLASS + "</" + sText + ">" + "<QuickSearch>1</QuickSearch></CLASS>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString += "<CLASS>" + "<" + sText + ">" + sCLASS + "</" + sText + ">" + "<QuickSearch></QuickSearch></CLASS>";
                                }
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(PORTRAIT))
                        {
                            // The face buffer goes only into the Portrait property. The XML gets
                            // the fixed text PRIMARYPORTRAIT with an empty QuickSearch, and no
                            // second child is read for this entry.
                            sPORTRAIT = sFaceimagebuffer;
                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;
                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                xmlEditorOrSearchingString += "<PORTRAIT>" + "<Text>" + "PRIMARYPORTRAIT" + "</Text>" + "<QuickSearch></QuickSearch></PORTRAIT>";
                            }
                        }
                        else if (mainNode.ChildNodes[i].LocalName.Equals(SIGNATURE))
                        {
                            // Same handling as the portrait. The buffer goes to the Signature
                            // property, and the XML carries the fixed text SIGNATURE with an empty
                            // QuickSearch.
                            sSIGNATURE = sSignatureimagebuffer;
                            schildnodeTag = mainNode.ChildNodes[i].FirstChild.Name;
                            sText = mainNode.ChildNodes[i].SelectSingleNode(schildnodeTag).InnerText;
                            if (!sText.Equals(string.Empty) || !sText.Equals(""))
                            {
                                xmlEditorOrSearchingString += "<SIGNATURE>" + "<Text>" + "SIGNATURE" + "</Text>" + "<QuickSearch></QuickSearch></SIGNATURE>";
                            }
                        }

                    }
                }
                // The root is added after the loop, so even a mapping with no matching fields
                // yields a well-formed single-root string.
                xmlEditorOrSearchingString = "<DriverLicenceMapping>" + xmlEditorOrSearchingString + "</DriverLicenceMapping>";
            }
        }

        /// <summary>
        /// Releases the scanner after a finished or failed run. It uninitialises and drops the
        /// extended library, then drops the base library and the two image objects. _idData and
        /// _idDataEx are kept. Because the references are nulled, _InitSDK and _ScanDocument cannot
        /// be run again on this instance.
        /// </summary>
        public void _DumpImage()
        {
            if (_sLibEx != null) 
            {
                _sLibEx.UnInit();
                _sLibEx = null;
            }
            if (_sLib != null) _sLib = null;
            if (_image != null) _image = null;
            if (_imageEx != null) _imageEx = null;
        }

        #region Public Properties
        /// <summary>
        /// The properties give plain access to the backing fields, and setters let callers
        /// overwrite scanned values. ID, City, Zip, State and Height are cleared by the builder but
        /// never assigned there, so they read empty after a scan unless set by a caller.
        /// </summary>
        public string FirstName { get { return sFIRSTNAME; } set { sFIRSTNAME = value; } }
        public string LastName { get { return sLASTNAME; } set { sLASTNAME = value; } }
        public string MiddleName { get { return sMIDDLENAME; } set { sMIDDLENAME = value; } }
        /// <summary>
        /// Setting this to true hides a recorded error from GetXMLString. Setting it to false while
        /// IDSCANERROR_Value still holds its default makes GetXMLString return an empty string.
        /// </summary>
        public bool bIsValidLicenseInformation { get { return bValidLicenseInfor; } set { bValidLicenseInfor = value; } }
        public string ID { get { return sID; } set { sID = value; } }
        public string License { get { return sLICENSE; } set { sLICENSE = value; } }
        public string DateOfBirth { get { return sDATEOFBIRTH; } set { sDATEOFBIRTH = value; } }
        public string ExpirationDate { get { return sEXPIRATIONDATE; } set { sEXPIRATIONDATE = value; } }
        public string IssuDate { get { return sISSUEDATE; } set { sISSUEDATE = value; } }
        public string Address { get { return sADDRESS; } set { sADDRESS = value; } }
        public string City { get { return sCITY; } set { sCITY = value; } }
        public string Zip { get { return sZIP; } set { sZIP = value; } }
        public string State { get { return sSTATE; } set { sSTATE = value; } }
        public string Country { get { return sCOUNTRY; } set { sCOUNTRY = value; } }
        public string Sex { get { return sSEX; } set { sSEX = value; } }
        public string Restriction { get { return sRESTRICTION; } set { sRESTRICTION = value; } }
        public string Class { get { return sCLASS; } set { sCLASS = value; } }
        public string Height { get { return sHIGHT; } set { sHIGHT = value; } }
        public string Portrait { get { return sPORTRAIT; } set { sPORTRAIT = value; } }
        public string Signature { get { return sSIGNATURE; } set { sSIGNATURE = value; } }
        #endregion
        #endregion
    }
}
