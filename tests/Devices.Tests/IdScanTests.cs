using System.Reflection;
using System.Xml;
using CIDScanDriverLicenseLib;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The driver licence scan (021): the fields of a scanned licence mapped into the XML that the
    /// personnel search and editor read, and a scanner without a licence refused before any scan.
    /// </summary>
    public class IdScanTests
    {
        // The mapping as the server's IDScan_DriverLicenseMapping.xml record holds it: each entry
        // names the personnel field and says whether the quick search uses it.
        private const string Mapping =
            "<DriverLicenceMapping>" +
            "<FIRSTNAME><Text>FirstName</Text><QuickSearch>1</QuickSearch></FIRSTNAME>" +
            "<LASTNAME><Text>LastName</Text><QuickSearch>0</QuickSearch></LASTNAME>" +
            "<LICENSEID><Text>Text1</Text><QuickSearch>1</QuickSearch></LICENSEID>" +
            "<EYES><Text>Text2</Text><QuickSearch>1</QuickSearch></EYES>" +
            "<PORTRAIT><Text>Portrait</Text><QuickSearch></QuickSearch></PORTRAIT>" +
            "</DriverLicenceMapping>";

        [Fact]
        public void ScannedLicenceFieldsAreMappedIntoTheXml()
        {
            // The constructor reads the mapping from the server; here it is given as it reads it,
            // and the card's fields come from the scanner's ID data object.
            CIDScanDriverLicense scan = new CIDScanDriverLicense();
            scan._idData = new snNetScanW.IdDataClass();
            scan._idDataEx = new snNetScanWex.IdDataClass();
            typeof(CIDScanDriverLicense).GetField("xmlstring", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(scan, Mapping);
            typeof(CIDScanDriverLicense).GetMethod("CreateValueToXmlEditorOrSearchingStringString", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scan, null);

            XmlDocument xml = new XmlDocument();
            xml.LoadXml(scan.GetXMLString());
            XmlNode root = xml.DocumentElement;
            Assert.Equal("DriverLicenceMapping", root.Name);
            Assert.Equal(new[] { "FIRSTNAME", "LASTNAME", "LICENSEID", "PORTRAIT" }, new[] { root.ChildNodes[0].Name, root.ChildNodes[1].Name, root.ChildNodes[2].Name, root.ChildNodes[3].Name });
            Assert.Equal(4, root.ChildNodes.Count);
            Assert.Equal("1", root.SelectSingleNode("FIRSTNAME/QuickSearch").InnerText);
            Assert.Equal("", root.SelectSingleNode("LASTNAME/QuickSearch").InnerText);
            Assert.NotNull(root.SelectSingleNode("LICENSEID/Text1"));
            Assert.Equal("PRIMARYPORTRAIT", root.SelectSingleNode("PORTRAIT/Text").InnerText);
        }

        [Fact]
        public void ScannerWithoutLicenceIsRefusedBeforeAnyScan()
        {
            CIDScanDriverLicense scan = new CIDScanDriverLicense();
            scan._sLib = new snNetScanW.SLibExClass();
            scan._sLibEx = new snNetScanWex.SLibExClass();
            scan._image = new snNetScanW.CImageClass();
            scan._imageEx = new snNetScanWex.CImageClass();
            scan._idData = new snNetScanW.IdDataClass();
            scan._idDataEx = new snNetScanWex.IdDataClass();

            scan._InitSDK();

            Assert.Equal(CIDScanDriverLicense.IDSCANERROR.INVALIDIDSCANNER, scan.IDSCANERROR_Value);
            Assert.False(scan.bIsValidLicenseInformation);
            Assert.Equal("", scan.GetXMLString());
            Assert.Null(scan._sLibEx);
        }
    }
}
