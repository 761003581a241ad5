/*
 * Checks how the passport, two-sided licence and 900DX scanner classes turn scanned fields into
 * their mapping XML. Each test uses reflection to put fresh SDK data objects and a mapping string
 * into private fields. It then invokes the private mapping method, parses GetXMLString's output
 * and reads back names, values and QuickSearch flags. For the 900DX, a fixed stripe (SweptStripe)
 * and the isMagRead flag decide whether stripe values are merged in.
 */
using System.Reflection;
using System.Xml;
using CIDScan2FDriverLicenseLib;
using CIDScanPassportLib;
using CIDScanShell900DXLib;
using Xunit;

namespace BadgingDevices.Tests
{
    /// <summary>
    /// The ID scanner libraries 020, 022 and 023: the fields of a scanned document mapped into the
    /// XML that the personnel search and editor read. The scanner SDK refuses its licence, so, as
    /// the driver licence test (021) does, the mapping the constructor reads from the server is
    /// given as it reads it and the mapping step is called on the SDK's data objects.
    /// </summary>
    public class IdDocumentMappingTests
    {
        /// <summary>
        /// Selects only non-public instance members, which is where the scanner classes keep the
        /// fields and methods the tests reach.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private static void Set(object target, string field, object value)
        {
            // A misspelled field name makes GetField return null, so SetValue then fails with
            // NullReferenceException.
            target.GetType().GetField(field, Private).SetValue(target, value);
        }

        private static void Call(object target, string method, params object[] args)
        {
            // An exception thrown inside the invoked method reaches the test wrapped in
            // TargetInvocationException.
            target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        private static XmlNode Root(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        /// <summary>
        /// Joins the child element names with single spaces and trims the trailing one, so three
        /// children give "ADDRESS ISSUEDATE SIGNATURE" and an empty root gives "".
        /// </summary>
        private static string Names(XmlNode root)
        {
            string names = string.Empty;
            foreach (XmlNode child in root.ChildNodes)
                names += child.Name + " ";
            return names.Trim();
        }

        [Fact]
        public void TwoSidedLicenceMapsTheWidenedAddressAndTheSignatureMarker()
        {
            CIDScan2FDriverLicense scan = new CIDScan2FDriverLicense();
            // Freshly made SDK objects hold no scan, so every field the mapping reads from them is
            // empty.
            Set(scan, "_idData", new snNetScanW.IdDataClass());
            Set(scan, "_idDataEx", new snNetScanWex.IdDataClass());
            Set(scan, "_barCode", new snNetScanW.CBarCodeClass());
            Set(scan, "_barCodeEx", new snNetScanWex.CBarCodeClass());
            // The QuickSearch values "yes", "1", "0" and an empty one cover each form the mapping
            // step is shown normalising.
            Set(scan, "xmlstring",
                "<DriverLicenceMapping>" +
                "<ADDRESS><Text>Text3</Text><QuickSearch>yes</QuickSearch></ADDRESS>" +
                "<HAIR><Text>Text4</Text><QuickSearch>1</QuickSearch></HAIR>" +
                "<ISSUEDATE><Text>Date1</Text><QuickSearch>0</QuickSearch></ISSUEDATE>" +
                "<SIGNATURE><Text>Signature</Text><QuickSearch></QuickSearch></SIGNATURE>" +
                "</DriverLicenceMapping>");
            Call(scan, "CreateValueToXmlEditorOrSearchingStringString", -1);

            XmlNode root = Root(scan.GetXMLString());
            Assert.Equal("DriverLicenceMapping", root.Name);
            // HAIR is configured but absent from the result, while the other three entries keep
            // their configured order.
            Assert.Equal("ADDRESS ISSUEDATE SIGNATURE", Names(root));
            // street, city, state zip: joined even when the card left the parts empty
            Assert.Equal(", ,  ", root.SelectSingleNode("ADDRESS/Text3").InnerText);
            // The configured "yes" comes out as "1", and the "0" on ISSUEDATE comes out empty.
            Assert.Equal("1", root.SelectSingleNode("ADDRESS/QuickSearch").InnerText);
            Assert.Equal("", root.SelectSingleNode("ISSUEDATE/QuickSearch").InnerText);
            Assert.NotNull(root.SelectSingleNode("ISSUEDATE/Date1"));
            Assert.Equal("SIGNATURE", root.SelectSingleNode("SIGNATURE/Text").InnerText);
        }

        [Fact]
        public void PassportFieldsAreMappedUnderTheirConfiguredNames()
        {
            CIDScanPassport scan = new CIDScanPassport();
            Set(scan, "_passport", new snNetScanW.CPassportClass());
            Set(scan, "_passportEx", new snNetScanWex.CPassportClass());
            Set(scan, "xmlstring",
                "<PassportMapping>" +
                "<LASTNAME><Text>LastName</Text><QuickSearch>1</QuickSearch></LASTNAME>" +
                "<PASSPORTNUMBER><Text>Text5</Text><QuickSearch>1</QuickSearch></PASSPORTNUMBER>" +
                "<ADDRESS><Text>Text3</Text><QuickSearch>1</QuickSearch></ADDRESS>" +
                "<NATIONALITY><Text>Text6</Text><QuickSearch>0</QuickSearch></NATIONALITY>" +
                "<PLACEOFBIRTH><Text>Text7</Text><QuickSearch></QuickSearch></PLACEOFBIRTH>" +
                "<PORTRAIT><Text>Portrait</Text><QuickSearch>1</QuickSearch></PORTRAIT>" +
                "</PassportMapping>");
            // Unlike the licence mapping, the passport's step is invoked with no arguments.
            Call(scan, "CreateValueToXmlEditorOrSearchingStringString");

            XmlNode root = Root(scan.GetXMLString());
            Assert.Equal("PassportMapping", root.Name);
            // a passport has no address: that entry gives nothing
            Assert.Equal("LASTNAME PASSPORTNUMBER NATIONALITY PLACEOFBIRTH PORTRAIT", Names(root));
            Assert.NotNull(root.SelectSingleNode("LASTNAME/Text"));
            Assert.NotNull(root.SelectSingleNode("PASSPORTNUMBER/Text5"));
            Assert.Equal("1", root.SelectSingleNode("PASSPORTNUMBER/QuickSearch").InnerText);
            Assert.NotNull(root.SelectSingleNode("NATIONALITY/Text6"));
            Assert.Equal("", root.SelectSingleNode("NATIONALITY/QuickSearch").InnerText);
            Assert.NotNull(root.SelectSingleNode("PLACEOFBIRTH/Text7"));
            // The portrait entry's Text holds the marker PRIMARYPORTRAIT instead of image data,
            // and its configured "1" QuickSearch is emptied.
            Assert.Equal("PRIMARYPORTRAIT", root.SelectSingleNode("PORTRAIT/Text").InnerText);
            Assert.Equal("", root.SelectSingleNode("PORTRAIT/QuickSearch").InnerText);
        }

        /// <summary>
        /// Shared by both 900DX tests, so the stripe-read and no-stripe results are compared
        /// against the same five entries.
        /// </summary>
        private const string LicenceMapping =
            "<DriverLicenceMapping>" +
            "<LASTNAME><Text>LastName</Text><QuickSearch>1</QuickSearch></LASTNAME>" +
            "<MIDDLENAME><Text>MiddleName</Text><QuickSearch>0</QuickSearch></MIDDLENAME>" +
            "<LICENSEID><Text>Text1</Text><QuickSearch>1</QuickSearch></LICENSEID>" +
            "<ADDRESS><Text>Text3</Text><QuickSearch>0</QuickSearch></ADDRESS>" +
            "<RESTRICTION><Text>Text8</Text><QuickSearch>0</QuickSearch></RESTRICTION>" +
            "</DriverLicenceMapping>";

        /// <summary>
        /// Builds a 900DX scanner whose stripe source always reports a swept card, and stripeRead
        /// alone decides whether the mapping uses it.
        /// </summary>
        private static CIDScanShell900DX Shell900DX(bool stripeRead)
        {
            CIDScanShell900DX scan = new CIDScanShell900DX();
            Set(scan, "_idData", new snNetScanW.IdDataClass());
            Set(scan, "_idDataEx", new snNetScanWex.IdDataClass());
            Set(scan, "_barCode", new snNetScanW.CBarCodeClass());
            Set(scan, "_magLib", new SweptStripe());
            Set(scan, "isMagRead", stripeRead);
            Set(scan, "xmlstring", LicenceMapping);
            Call(scan, "_MergedData", -1);
            return scan;
        }

        [Fact]
        public void DuplexScanMergesTheStripeFieldsIntoTheXml()
        {
            XmlNode root = Root(Shell900DX(true).GetXMLString());
            Assert.Equal("DriverLicenceMapping", root.Name);
            Assert.Equal("LASTNAME MIDDLENAME LICENSEID ADDRESS RESTRICTION", Names(root));
            // The apostrophe and ampersand survive the XML round trip, so InnerText gives back the
            // stripe's raw last name.
            Assert.Equal("O'Neil & Co", root.SelectSingleNode("LASTNAME/Text").InnerText);
            // a middle name of NONE counts as absent: the printed text (empty here) is taken
            Assert.Equal("", root.SelectSingleNode("MIDDLENAME/Text").InnerText);
            Assert.Equal("D1234567", root.SelectSingleNode("LICENSEID/Text1").InnerText);
            // Joined as street + ", " + city + ", " + state + " " + zip: "1 Main St" + ", " +
            // "Springfield" + ", " + "IL" + " " + "62701"; the same pattern on empty parts gives
            // ", ,  ".
            Assert.Equal("1 Main St, Springfield, IL 62701", root.SelectSingleNode("ADDRESS/Text3").InnerText);
            Assert.Equal("CORRECTIVE LENSES", root.SelectSingleNode("RESTRICTION/Text8").InnerText);
        }

        [Fact]
        public void DuplexScanLeavesOutAStripeThatWasNotRead()
        {
            // With isMagRead false, SweptStripe still holds values, yet none of them reach the
            // XML.
            XmlNode root = Root(Shell900DX(false).GetXMLString());
            Assert.Equal("", root.SelectSingleNode("LASTNAME/Text").InnerText);
            Assert.Equal("", root.SelectSingleNode("LICENSEID/Text1").InnerText);
            Assert.Equal(", ,  ", root.SelectSingleNode("ADDRESS/Text3").InnerText);
            Assert.Equal("", root.SelectSingleNode("RESTRICTION/Text8").InnerText);
        }

        /// <summary>A magnetic stripe as the reader gives it once a card was swept.</summary>
        private class SweptStripe : snNetScanW.MagLib
        {
            /// <summary>
            /// Every member returns a fixed value, so the expected XML can be written out
            /// literally.
            /// </summary>
            public string NameFirst { get { return "PAT"; } }
            /// <summary>
            /// "NONE" exercises the rule that a middle name of NONE falls back to the printed text.
            /// </summary>
            public string NameMiddle { get { return "NONE"; } }
            public string NameLast { get { return "O'Neil & Co"; } }
            public string license { get { return "D1234567"; } }
            public string Issue { get { return "01/02/2020"; } }
            public string DateOfBirth { get { return "03/04/1980"; } }
            public string ExpirationDate { get { return "05/06/2028"; } }
            public string Address { get { return "1 Main St"; } }
            public string City { get { return "Springfield"; } }
            public string Zip { get { return "62701"; } }
            public string State { get { return "IL"; } }
            public string Sex { get { return "F"; } }
            public string Class { get { return "D"; } }
            public string Restriction { get { return "CORRECTIVE LENSES"; } }
            public int InitLibrary(string license) { return 0; }
            /// <summary>
            /// Reports a swept card even in the no-stripe test, so only isMagRead separates the two
            /// results.
            /// </summary>
            public int WasCardSweeped() { return 1; }
            public int Process() { return 0; }
        }
    }
}
