/*
 * Two tests check how plain-text input becomes XML. The first runs a CSV file with a short row
 * through a CSV import source configured with a default tag, then parses the XML it fetches. The
 * second adds a driver field whose value holds an ampersand, then parses the resulting XML and
 * reads the value back.
 */
using System.IO;
using System.Xml;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace Objects.Tests
{
    /// <summary>
    /// Data that an operator hands in as plain text: a CSV import file whose rows leave out their
    /// trailing empty cells, and a driver setting whose value holds an ampersand.
    /// </summary>
    public class ImportAndDriverDataTests
    {
        [Fact]
        public void ACsvRowEndingBeforeItsClassTypeColumnIsImportedUnderTheDefaultTag()
        {
            string file = Path.GetTempFileName();
            try
            {
                // The header has three columns but Carl's row has two cells, so his class type is
                // missing and the configured DefaultTag, Personnel, has to name his element.
                File.WriteAllText(file, "FirstName,LastName,ClassType\r\nAnna,Berg,Personnel\r\nCarl,Dahl\r\n");
                var source = new ImportCsvFileSource();
                source.Configuration = new ImportCsvFileSource.ConfigInfo { DefaultTag = "Personnel", DefaultCulture = "en-US" };

                var xml = new XmlDocument();
                using (Stream data = source.FetchManualData(new ImportFileManualReference(source, file)))
                using (var reader = new StreamReader(data))
                {
                    xml.LoadXml(reader.ReadToEnd());
                }

                // Anna names Personnel herself and Carl falls back to the default, so both rows
                // appear as Personnel elements, giving a count of 2.
                XmlNodeList rows = xml.DocumentElement.SelectNodes("Personnel");
                Assert.Equal(2, rows.Count);
                Assert.Equal("Carl", rows[1].SelectSingleNode("FirstName").InnerText);
                Assert.Equal("Dahl", rows[1].SelectSingleNode("LastName").InnerText);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ADriverSettingWithAnAmpersandIsStoredAsWellFormedXml()
        {
            var driver = new HardwareDriver();
            string xmlData = "";

            driver.AddHardwareDriverField(ref xmlData, "ServerName", "Doors & Gates");

            var xml = new XmlDocument();
            // LoadXml throws on a bare ampersand, so a successful parse shows the value was
            // escaped.
            xml.LoadXml(xmlData);
            Assert.Equal("Doors & Gates", xml.DocumentElement.SelectSingleNode("ServerName").InnerText);
        }
    }
}
