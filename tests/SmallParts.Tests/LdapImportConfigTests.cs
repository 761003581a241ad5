/*
 * Checks that an import configuration survives a save to XML and a load back. The loaded copy must
 * match the original's data selection, connection and attribute mappings. A later change to the
 * original must count as a modified selection. A file whose root is some other element must fail
 * with LdapApiException.
 */
using System.IO;
using LanneDex.Shared.LdapImport.Api;
using Xunit;

namespace SmallParts.Tests
{
    // 104's import configuration file: what is saved loads back as the same data selection.
    public class LdapImportConfigTests
    {
        [Fact]
        public void ConfigurationFileLoadsBackTheSavedSelection()
        {
            LdapImportServerConfig config = new LdapImportServerConfig();
            config.MainScanMethod = ScanMethod.ActiveDirectoryTimestamp;
            config.DeletionMethod = DeletionScanMethod.Tombstone;
            config.Connection.BaseDN = "CN=users, DC=Boston";
            config.Connection.SearchFilter = "(objectClass=user)";
            config.Connection.SearchSubtree = true;
            config.Connection.LdapServerName = "localhost";
            config.Connection.LdapServerPort = 389;
            // One matching attribute with no import target and one mapped to a field and section,
            // so both kinds of attribute are checked after the load.
            config.TheLdapSchema.AddAttribute(new LdapAttribute("CardNumber", LdapDatatype.Integer, null, null, true));
            config.TheLdapSchema.AddAttribute(new LdapAttribute("givenName", LdapDatatype.String, "FirstName", "Personnel", false));

            string file = Path.GetTempFileName();
            try
            {
                config.SerializeToXmlFile(file);
                LdapImportServerConfig loaded = LdapImportServerConfig.DeserializeFromXmlFile(file);

                Assert.False(loaded.IsDataSelectionModified(config));
                Assert.Equal(389, loaded.Connection.LdapServerPort);
                Assert.Equal("localhost", loaded.Connection.LdapServerName);
                Assert.True(loaded.TheLdapSchema.FindAttribute("CardNumber").Matching);
                Assert.Equal("FirstName", loaded.TheLdapSchema.FindAttribute("givenName").FieldToImport);
                Assert.Equal("Personnel", loaded.TheLdapSchema.FindAttribute("givenName").XmlSectionName);

                // The original is changed only after loading, so the loaded copy must now report
                // its selection as different from it.
                config.MainScanMethod = ScanMethod.FullScan;
                Assert.True(loaded.IsDataSelectionModified(config));

                // Overwriting the same temp file with an unrelated root element makes the load
                // fail rather than return an empty configuration.
                File.WriteAllText(file, "<Other Version=\"1\" />");
                Assert.Throws<LdapApiException>(() => LdapImportServerConfig.DeserializeFromXmlFile(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
