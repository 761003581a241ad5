using System;
using System.IO;
using WeldeLix.SqlConnector;
using Xunit;

namespace Devices.Tests
{
    /// <summary>
    /// The enrollment database connector's own work that needs no server: the key a credential is
    /// stored and looked up under, and the connector settings file that sets the connection.
    /// </summary>
    public class SqlConnectorTests
    {
        [Fact]
        public void CredentialIdentifierIsTheHexOfTheGuidForType5AndOfTheFascnOtherwise()
        {
            byte[] fascn = { 0xD4, 0x32, 0x10, 0xAB };
            byte[] guid = { 0x0F, 0xA0, 0x01 };

            Assert.Equal("0FA001", SqlFunctions.getCredentialIdentifier(5, fascn, guid));
            Assert.Equal("D43210AB", SqlFunctions.getCredentialIdentifier(1, fascn, guid));
        }

        [Fact]
        public void SavedConnectorSettingsAreLoadedIntoTheConnectionSettings()
        {
            string savedFolder = DbParameters.AppDataFolder;
            string dir = Path.Combine(Path.GetTempPath(), "sqlconnector_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                // an absolute folder takes the place of the one under the common application data
                DbParameters.AppDataFolder = dir;
                var database = new DBConfiguration { ConnectionString = "server=db01; Initial Catalog=FicamHA", ConnectionTimeout = 15, DBName = "FicamHA" };
                DbParameters.WriteDbConfig(new DbParameters("", "") { DBDatabaseConfig = database, DBDebugFolder = dir });

                DbParameters.GetDbConfig();
                Assert.Equal("server=db01; Initial Catalog=FicamHA", DbParameters.ConnectionString);
                Assert.Equal("FicamHA", DbParameters.DatabaseName);
                Assert.Equal(15, DbParameters.ConnectionTimeout);
                Assert.Equal(dir, DbParameters.DebugFolder);
            }
            finally
            {
                DbParameters.AppDataFolder = savedFolder;
                Directory.Delete(dir, true);
            }
        }
    }
}
