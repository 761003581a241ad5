/*
 * Scans a passport through two scanning SDK wrappers and turns the recognized fields into an XML
 * fragment whose shape comes from a mapping file. The whole chain runs inside the three-argument
 * constructor. It creates the SDK objects and loads the mapping text, then _InitSDK, _ScanDocument
 * and _ExtractData each call the next step only when the current one succeeds. Every failure
 * records a reason in IDSCANERROR_Value, sets bValidPassportInfor to false and releases the SDK
 * objects through _DumpImage, which also runs after a successful extraction. Callers read the
 * results afterward through the properties and GetXMLString, and the SDK objects are gone by then.
 */
using System;
using CIDScanLib;
using IniFileLib;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using snNetScanW;
using snNetScanWex;

namespace CIDScanPassportLib
{
    /// <summary>
    /// An instance holds the outcome of one scan attempt: the recognized text fields, the face
    /// image buffer, the built fragment and an error reason, all set while the constructor runs.
    /// </summary>
    public class CIDScanPassport
    {

        #region Private Variable Region
        /// <summary>
        /// _sLib and _sLibEx are handed in by the caller rather than created here, so the UnInit
        /// call in _DumpImage acts on the caller's _sLibEx object too.
        /// </summary>
        private snNetScanW.SLibExClass _sLib = null;
        private snNetScanWex.SLibExClass _sLibEx = null;
        /// <summary>
        /// _passport is the object Process runs on, and it supplies the name, number, country, sex
        /// and nationality values. _passportEx supplies the face image and the date and
        /// place-of-birth values.
        /// </summary>
        private snNetScanW.CPassportClass _passport = null;
        private snNetScanWex.CPassportClass _passportEx = null;
        /// <summary>
        /// _imageEx receives the scanned page as a JPG buffer in _ScanDocument. _image is only
        /// initialized with the license in _InitSDK.
        /// </summary>
        private snNetScanW.CImage _image = null;
        private snNetScanWex.CImage _imageEx = null;

        #region Data Variable

        private string filePath = string.Empty;
        private string imagebuffer = string.Empty;
        private string _signImage = string.Empty;
        private string _faceImage = string.Empty;

        /// <summary>
        /// Recognized values are cleared at the start of the mapping build and filled only for
        /// entries the mapping names. A field missing from the mapping stays empty even if the SDK
        /// recognized it.
        /// </summary>
        private string sFIRSTNAME = string.Empty;
        private string sLASTNAME = string.Empty;
        private string sMIDDLENAME = string.Empty;
        private string sPASSPORTNUMBER = string.Empty;
        private string sPERSONALNUMBER = string.Empty;
        private string sDATEOFBIRTH = string.Empty;
        private string sEXPIRATIONDATE = string.Empty;
        private string sISSUEDATE = string.Empty;
        private string sCOUNTRY = string.Empty;
        private string sSEX = string.Empty;
        private string sNATIONALITY = string.Empty;
        private string sPLACEOFBIRTH = string.Empty;
        private string sPORTRAIT = string.Empty;
        /// <summary>
        /// These public strings are the element names the mapping builder compares against the
        /// mapping's child elements. They are mutable, so changing one changes which mapping
        /// element matches. LICENSEID, ADDRESS, RESTRICTION and CLASS are never compared, so
        /// mapping entries with those names add nothing.
        /// </summary>
        public string FIRSTNAME = "FIRSTNAME";
        public string MIDDLENAME = "MIDDLENAME";
        public string LASTNAME = "LASTNAME";
        public string PORTRAIT = "PORTRAIT";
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
        /// Starts true, and only failure paths set it to false. An instance from the parameterless
        /// constructor therefore reports true even though no scan ran.
        /// </summary>
        private bool bValidPassportInfor = true;

        #endregion

        /// <summary>
        /// xmlstring holds the raw mapping text loaded by the constructor.
        /// xmlEditorOrSearchingString holds the fragment built from it and is what GetXMLString
        /// returns.
        /// </summary>
        private string xmlstring = string.Empty;
        private string xmlEditorOrSearchingString = string.Empty;
        private int iIDScanTypeFor = 0;

        #endregion

        #region Public Variables Region
        /// <summary>
        /// Leaves every field at its initializer: no SDK objects, no mapping and no scan. The
        /// string properties return empty strings and GetXMLString returns an empty string.
        /// </summary>
        public CIDScanPassport()
        {

        }

        /// <summary>
        /// Reasons for a failed scan. INVALIDLICENSE is the zero member, so a variable of this type
        /// holds it before any failure is recorded.
        /// </summary>
        public enum IDSCANERROR
        {
            INVALIDLICENSE,
            INVALIDINFORMATION,
            INVALIDXMLFILE,
            INVALIDSDK,
            INVALIDIDSCANNER
        }

        /// <summary>
        /// new IDSCANERROR() yields the zero value INVALIDLICENSE, and nothing in this class
        /// assigns INVALIDLICENSE explicitly. After a successful scan this field still reads
        /// INVALIDLICENSE, so bIsValidPassportInformation is what tells success from failure.
        /// </summary>
        public IDSCANERROR IDSCANERROR_Value = new IDSCANERROR();

        /// <summary>
        /// sFaceimagebuffer is filled by GetFaceImageBuffer with a JPG buffer, and PORTRAIT mapping
        /// entries copy it into sPORTRAIT. Nothing in this class assigns sSignatureimagebuffer; it
        /// only surfaces through the Signature property.
        /// </summary>
        public string sFaceimagebuffer;
        public string sSignatureimagebuffer;

        /// <summary>
        /// Source of the mapping text, read once by file name in the constructor.
        /// </summary>
        private IniFileLib.FileData _fileData;

        /// <summary>
        /// Runs the whole scan during construction, and the order matters. The SDK objects must
        /// exist before _InitSDK uses them. The mapping text must be loaded before the scan,
        /// because the builder at the end of the chain produces nothing without it.
        /// </summary>
        public CIDScanPassport(int iIDScanFor, snNetScanW.SLibExClass _sLibTemp, snNetScanWex.SLibExClass _sLibExTemp)
        {
            iIDScanTypeFor = iIDScanFor;
            
            // Any exception while storing the libraries or creating the passport and image objects
            // ends construction with INVALIDSDK, the only place that reason is set. _DumpImage
            // then clears whatever was already assigned.
            try
            {
                _sLib = _sLibTemp;
                _sLibEx = _sLibExTemp;

                _passport = new snNetScanW.CPassportClass();
                _passportEx = new snNetScanWex.CPassportClass();

                _image = new snNetScanW.CImageClass();
                _imageEx = new snNetScanWex.CImageClass();
            }
            catch (Exception)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDSDK;
                bValidPassportInfor = false;
                _DumpImage();
                return;
            }

            _fileData = new FileData("Dummy", -1);

            if (_fileData != null)
            {
                xmlstring = string.Empty;
                // The mapping is looked up by file name. An empty result stops construction with
                // INVALIDXMLFILE before the scanner is touched.
                xmlstring = _fileData.GetFixedDataString("IDScan_PassPortMapping.xml");

                if (xmlstring == string.Empty)
                {
                    IDSCANERROR_Value = CIDScanPassport.IDSCANERROR.INVALIDXMLFILE;
                    bValidPassportInfor = false;
                    _DumpImage();
                    return;
                }
            }
                      
            // Reached only when the SDK objects exist and the mapping text is non-empty.
            _InitSDK();
        }
        #endregion

        #region Private Methods Region
        /// <summary>
        /// Confirms that the library initializes and reports a scanner, then initializes the
        /// recognizer and image objects with the same license and hands off to _ScanDocument.
        /// Either scanner check failing records INVALIDIDSCANNER.
        /// </summary>
        private void _InitSDK()
        {
            // Set on _sLibEx before InitLibrary runs on _sLib. The number is passed to the library
            // as given.
            _sLibEx.DefaultScanner = 4;

            int iResult = _sLib.InitLibrary(CSSNCore.license);

            // Negative results count as failure, except -13. That value is let through to the
            // scanner-name check below.
            if (iResult < 0 && iResult != -13)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDIDSCANNER;
                bValidPassportInfor = false;
                _DumpImage();
                return;
            }

            // A library that initializes but whose scanner type maps to the name None is treated
            // as having no scanner.
            if (CSSNConstants.GetScannerNameByType(_sLib.ScannerType).Equals("None"))
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDIDSCANNER;
                bValidPassportInfor = false;
                _DumpImage();
                return;
            }

            iResult = _passport.Init(CSSNCore.license);

            iResult = _image.InitLibrary(CSSNCore.license);

            // The scan starts whatever the two Init calls above return; neither result is tested.
            _ScanDocument();

        }
        private void _ClearLastScanData()
        {

        }       
        /// <summary>
        /// Scans one page and pulls it back as a JPG buffer. Any failure here, including
        /// IsScannerValid not being 1, records INVALIDINFORMATION and releases the SDK objects.
        /// _ExtractData runs only after both the scan and the buffer read succeed.
        /// </summary>
        private void _ScanDocument()
        {
            if (_sLib.IsScannerValid == 1)
            {
                // These settings are assigned before ScanToFileEx and passed to the library as
                // given.
                _sLib.Resolution = 300;
                _sLib.ScanHeight = -1;
                _sLib.ScanWidth = -1;

                // A negative result from the scan ends the chain before any image buffer is
                // requested.
                int iResult = _sLib.ScanToFileEx(string.Empty);

                if (iResult < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidPassportInfor = false;
                    _DumpImage();
                    return;
                }
                // The page buffer is read from _imageEx, the second library's image object, and
                // written into imagebuffer through the out parameter.
                iResult = _imageEx.GetImageBufferData("JPG", out imagebuffer);

                if (iResult < 0)
                {
                    IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                    bValidPassportInfor = false;
                    _DumpImage();
                    return;
                }

            }
            else
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidPassportInfor = false;
                _DumpImage();
                return;
            }

            _ExtractData();
        }
        /// <summary>
        /// Runs recognition with _passport, then fetches the face image from _passportEx, and
        /// builds the mapping fragment only when both succeed. _DumpImage runs on every exit. The
        /// builder must therefore read the SDK values and copy them into fields before that call,
        /// which it does.
        /// </summary>
        private void _ExtractData()
        {
            int iReturn = _passport.Process(string.Empty);


            if (iReturn < 0)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidPassportInfor = false;
                _DumpImage();
                return;
            }

            iReturn = _passportEx.GetFaceImageBuffer(string.Empty, out sFaceimagebuffer, "JPG");

            if (iReturn < 0)
            {
                IDSCANERROR_Value = IDSCANERROR.INVALIDINFORMATION;
                bValidPassportInfor = false;
                _DumpImage();

                return;
            }

            // Any negative result has already returned above, so iReturn is non-negative here and
            // the build always runs when this line is reached.
            if (iReturn >= 0)
            {
                CreateValueToXmlEditorOrSearchingStringString();

            }   

            // Must follow the build, because the builder reads _passport and _passportEx and this
            // call sets both to null.
            _DumpImage();
        }

        /// <summary>
        /// Returns the fragment built during construction. It is an empty string when no build ran,
        /// as after the parameterless constructor or any failure before extraction completed.
        /// </summary>
        public string GetXMLString()
        {
            if(IDSCANERROR_Value.Equals(0) || IDSCANERROR_Value.Equals(1) || IDSCANERROR_Value.Equals(2))
            {
                return string.Empty;
            }

            return xmlEditorOrSearchingString;
        }

        /// <summary>
        /// Walks the root's children in document order. For each element whose local name matches
        /// one of the public name strings, it reads the matching SDK value and appends one element
        /// to xmlEditorOrSearchingString, then wraps the whole in PassportMapping. Unmatched
        /// children are skipped, and a name that appears twice in the mapping is appended twice.
        /// </summary>
        private void CreateValueToXmlEditorOrSearchingStringString()
        {
            // With no mapping text nothing is built, and the fragment keeps its earlier value.
            if (xmlstring != string.Empty)
            {
                string sAddMarkEnable = string.Empty;
                string sKeyNode = string.Empty;
                string sXmlLocalname = string.Empty;
                string sChildLocalName = string.Empty;

                xmlEditorOrSearchingString = string.Empty;
                XmlDocument doc = new XmlDocument();
                // LoadXml throws on malformed mapping text. Nothing on this path catches it, so
                // the exception leaves the constructor and _DumpImage does not run.
                doc.LoadXml(xmlstring);

                // FirstChild must be the root element. If the text starts with an XML declaration,
                // FirstChild is that declaration, which has no children, and the result is an
                // empty PassportMapping element.
                XmlNode xmlNode = doc.FirstChild;


                //clear the data;           
                sFIRSTNAME = string.Empty;
                sMIDDLENAME = string.Empty;
                sLASTNAME = string.Empty;
                sPASSPORTNUMBER = string.Empty;
                sPERSONALNUMBER = string.Empty;
                sDATEOFBIRTH = string.Empty;
                sEXPIRATIONDATE = string.Empty;
                sISSUEDATE = string.Empty;
                sCOUNTRY = string.Empty;
                sSEX = string.Empty;
                sNATIONALITY = string.Empty;
                sPLACEOFBIRTH = string.Empty;
                sPORTRAIT = string.Empty;
                if (xmlNode.HasChildNodes)
                {
                    // Each matched entry needs at least two child elements. The first one's text
                    // is the output tag name, or for the name fields just an on/off switch. The
                    // second one's text sets the QuickSearch flag. If either child is missing,
                    // reading its name throws a NullReferenceException.
                    for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                    {
                        // Reset for every entry so that a tag name or flag from the previous entry
                        // never carries into this one.
                        sXmlLocalname = string.Empty;
                        sKeyNode = string.Empty;
                        sAddMarkEnable = string.Empty;
                        sChildLocalName = string.Empty;

                        // Name entries always write the fixed tag Text. The mapped tag text only
                        // decides whether the entry appears at all.
                        if (xmlNode.ChildNodes[i].LocalName.Equals(FIRSTNAME))
                        {
                            sFIRSTNAME = _passport.NameFirst;
                            // The first child's own name is used as a relative XPath. That selects
                            // the first child element of that name, which is the first child
                            // itself, so this reads the first child's text.
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            // Key text that is empty or 0 gives an empty QuickSearch element. Any
                            // other text, such as 1 or yes, gives QuickSearch 1.
                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }



                            // Both comparisons test the same thing, so the entry is written only
                            // when the first child's text is non-empty. For example, first child
                            // text on, key 0 and NameFirst ABC append
                            // <FIRSTNAME><Text>ABC</Text><QuickSearch></QuickSearch></FIRSTNAME>.
                            if(!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<FIRSTNAME><Text>" + sFIRSTNAME + "</Text>" + "<QuickSearch>1</QuickSearch></FIRSTNAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<FIRSTNAME><Text>" + sFIRSTNAME + "</Text>" + "<QuickSearch></QuickSearch></FIRSTNAME>";
                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(MIDDLENAME))
                        {
                            // Same shape as FIRSTNAME, read from _passport.NameMiddle. The value
                            // is stored in sMIDDLENAME before the output decision, so MiddleName
                            // is filled even when empty tag text suppresses the element.
                            sMIDDLENAME = _passport.NameMiddle;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }



                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<MIDDLENAME><Text>" + sMIDDLENAME + "</Text>" + "<QuickSearch>1</QuickSearch></MIDDLENAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<MIDDLENAME><Text>" + sMIDDLENAME + "</Text>" + "<QuickSearch></QuickSearch></MIDDLENAME>";
                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(LASTNAME))
                        {
                            // Follows the other name entries: fixed Text tag, value from
                            // _passport.NameLast, kept in sLASTNAME whether or not anything is
                            // appended.
                            sLASTNAME = _passport.NameLast;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }

                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LASTNAME><Text>" + sLASTNAME + "</Text>" + "<QuickSearch>1</QuickSearch></LASTNAME>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<LASTNAME><Text>" + sLASTNAME + "</Text>" + "<QuickSearch></QuickSearch></LASTNAME>";
                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(PASSPORTNUMBER))
                        {
                            // From this entry on, the first child's text becomes the inner tag
                            // name and is inserted verbatim, so it has to be a valid XML name. For
                            // example, tag text Number, key 1 and PassportNumber X123 append
                            // <PASSPORTNUMBER><Number>X123</Number><QuickSearch>1</QuickSearch></PASSPORTNUMBER>.
                            sPASSPORTNUMBER = _passport.PassportNumber;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }

                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<PASSPORTNUMBER><" + sXmlLocalname + ">" + sPASSPORTNUMBER + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></PASSPORTNUMBER>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<PASSPORTNUMBER><" + sXmlLocalname + ">" + sPASSPORTNUMBER + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></PASSPORTNUMBER>";
                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(PERSONALNUMBER))
                        {
                            // Personal number is read from _passport, the object Process ran on,
                            // and is exposed through PersonalNumber.
                            sPERSONALNUMBER = _passport.PersonalNumber;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }

                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<PERSONALNUMBER><" + sXmlLocalname + ">" + sPERSONALNUMBER + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></PERSONALNUMBER>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<PERSONALNUMBER><" + sXmlLocalname + ">" + sPERSONALNUMBER + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></PERSONALNUMBER>";
                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(DATEOFBIRTH))
                        {
                            // Read from _passportEx.DateOfBirth4 on the second library's object,
                            // not from _passport where Process ran. Its format is whatever that
                            // property returns, passed through unchanged.
                            sDATEOFBIRTH = _passportEx.DateOfBirth4;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }

                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<DATEOFBIRTH><" + sXmlLocalname + ">" + sDATEOFBIRTH + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></DATEOFBIRTH>";
                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<DATEOFBIRTH><" + sXmlLocalname + ">" + sDATEOFBIRTH + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></DATEOFBIRTH>";

                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(EXPIRATIONDATE))
                        {
                            // Expiry date, likewise read from _passportEx. It is kept in
                            // sEXPIRATIONDATE and exposed through ExpirationDate.
                            sEXPIRATIONDATE = _passportEx.ExpirationDate4;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }


                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<EXPIRATIONDATE><" + sXmlLocalname + ">" + sEXPIRATIONDATE + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></EXPIRATIONDATE>";

                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<EXPIRATIONDATE><" + sXmlLocalname + ">" + sEXPIRATIONDATE + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></EXPIRATIONDATE>";

                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(ISSUEDATE))
                        {
                            // Issue date from _passportEx.IssueDate4, exposed through the property
                            // named IssuDate.
                            sISSUEDATE = _passportEx.IssueDate4;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }


                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ISSUEDATE><" + sXmlLocalname + ">" + sISSUEDATE + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></ISSUEDATE>";

                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<ISSUEDATE><" + sXmlLocalname + ">" + sISSUEDATE + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></ISSUEDATE>";

                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(COUNTRY))
                        {
                            // Country comes from the lowercase country member of _passport.
                            sCOUNTRY = _passport.country;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }


                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<COUNTRY><" + sXmlLocalname + ">" + sCOUNTRY + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></COUNTRY>";

                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<COUNTRY><" + sXmlLocalname + ">" + sCOUNTRY + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></COUNTRY>";

                                }
                            }
                           
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(SEX))
                        {
                            // The SDK's sex value is copied as returned, with no translation of
                            // codes.
                            sSEX = _passport.Sex;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }


                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<SEX><" + sXmlLocalname + ">" + sSEX + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></SEX>";

                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<SEX><" + sXmlLocalname + ">" + sSEX + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></SEX>";

                                }
                            }
                            
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(NATIONALITY))
                        {
                            // Nationality from _passport, following the same tag and flag rules as
                            // the entries above.
                            sNATIONALITY = _passport.Nationality;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }


                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<NATIONALITY><" + sXmlLocalname + ">" + sNATIONALITY + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></NATIONALITY>";

                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<NATIONALITY><" + sXmlLocalname + ">" + sNATIONALITY + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></NATIONALITY>";

                                }
                            }
                            
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(PLACEOFBIRTH))
                        {
                            // Place of birth comes from _passportEx.End_POB and is exposed through
                            // PlaceOfBirth.
                            sPLACEOFBIRTH = _passportEx.End_POB;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;
                            sKeyNode = xmlNode.ChildNodes[i].FirstChild.NextSibling.LocalName.ToString();

                            if (xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals(string.Empty) || xmlNode.ChildNodes[i].SelectSingleNode(sKeyNode).InnerText.Equals("0"))
                            {
                                sAddMarkEnable = "0";
                            }
                            else
                            {
                                sAddMarkEnable = "1";
                            }


                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {
                                if (sAddMarkEnable.Equals("1"))
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<PLACEOFBIRTH><" + sXmlLocalname + ">" + sPLACEOFBIRTH + "</" + sXmlLocalname + ">" + "<QuickSearch>1</QuickSearch></PLACEOFBIRTH>";

                                }
                                else
                                {
                                    xmlEditorOrSearchingString = xmlEditorOrSearchingString + "<PLACEOFBIRTH><" + sXmlLocalname + ">" + sPLACEOFBIRTH + "</" + sXmlLocalname + ">" + "<QuickSearch></QuickSearch></PLACEOFBIRTH>";

                                }
                            }
                            
                        }
                        else if (xmlNode.ChildNodes[i].LocalName.Equals(PORTRAIT))
                        {
                            // The portrait entry works differently: only its first child is read
                            // and no key node is needed. The output always carries the text
                            // PRIMARYPORTRAIT with an empty QuickSearch. The image buffer goes to
                            // sPORTRAIT, behind the Pottrait property, and never into the
                            // fragment.
                            sPORTRAIT = sFaceimagebuffer;
                            sChildLocalName = xmlNode.ChildNodes[i].FirstChild.Name;
                            sXmlLocalname = xmlNode.ChildNodes[i].SelectSingleNode(sChildLocalName).InnerText;

                            if (!sXmlLocalname.Equals(string.Empty) || !sXmlLocalname.Equals(""))
                            {

                                xmlEditorOrSearchingString += "<PORTRAIT><Text>PRIMARYPORTRAIT</Text>"
                                    + "<QuickSearch></QuickSearch></PORTRAIT>";
                            }
                        }

                    }
                }


                // Wrapping runs even when no entry matched, which gives
                // <PassportMapping></PassportMapping>.
                xmlEditorOrSearchingString = "<PassportMapping>" + xmlEditorOrSearchingString + "</PassportMapping>";
            }
        }

        /// <summary>
        /// Releases the SDK objects. UnInit is called only on _sLibEx; the other references are
        /// simply set to null. It is public, and once it has run the scan and build methods would
        /// throw NullReferenceException on this instance, because they dereference these fields.
        /// </summary>
        public void _DumpImage()
        {
            if (_sLibEx != null)
            {
                // Nulled right after UnInit so that a second call does not uninitialize the
                // caller's library object again. Every later check then sees null, so repeat calls
                // do nothing.
                _sLibEx.UnInit();
                _sLibEx = null;
            }
            if (_sLib != null)
            {
                _sLib = null;
            }

            if (_passport != null)
            {
                _passport = null;
            }
            if (_passportEx != null)
            {
                _passportEx = null;
            }

            if (_image != null)
            {
                _image = null;
            }
            if (_imageEx != null)
            {
                _imageEx = null;
            }
        }

        #endregion

        #region Public Methods Region
        /// <summary>
        /// Accessors over the recognized values. Setters let a caller overwrite them after
        /// construction, and nothing in this class writes them back into the fragment.
        /// </summary>
        public string FirstName { get { return sFIRSTNAME; } set { sFIRSTNAME = value; } }
        public string LastName { get { return sLASTNAME; } set { sLASTNAME = value; } }
        public string MiddleName { get { return sMIDDLENAME; } set { sMIDDLENAME = value; } }
        /// <summary>
        /// This flag, not IDSCANERROR_Value, is the success indicator. IDSCANERROR_Value only
        /// explains why it became false.
        /// </summary>
        public bool bIsValidPassportInformation { get { return bValidPassportInfor; } set { bValidPassportInfor = value; } }
        public string PassportNumber { get { return sPASSPORTNUMBER; } set { sPASSPORTNUMBER = value; } }
        public string PersonalNumber { get { return sPERSONALNUMBER; } set { sPERSONALNUMBER = value; } }
        public string DateOfBirth { get { return sDATEOFBIRTH; } set { sDATEOFBIRTH = value; } }
        public string ExpirationDate { get { return sEXPIRATIONDATE; } set { sEXPIRATIONDATE = value; } }
        public string IssuDate { get { return sISSUEDATE; } set { sISSUEDATE = value; } }
        public string Country { get { return sCOUNTRY; } set { sCOUNTRY = value; } }
        public string Sex { get { return sSEX; } set { sSEX = value; } }
        public string Nationality { get { return sNATIONALITY; } set { sNATIONALITY = value; } }
        public string PlaceOfBirth { get { return sPLACEOFBIRTH; } set { sPLACEOFBIRTH = value; } }
        /// <summary>
        /// Holds the JPG face buffer only when the mapping has a PORTRAIT entry. Otherwise it stays
        /// empty even though sFaceimagebuffer has the image.
        /// </summary>
        public string Pottrait { get { return sPORTRAIT; } set { sPORTRAIT = value; } }
        /// <summary>
        /// Returns sSignatureimagebuffer, which this class never assigns, so it is null unless a
        /// caller sets it.
        /// </summary>
        public string Signature { get { return sSignatureimagebuffer; } set { sSignatureimagebuffer = value; } }
        #endregion
    }

}
