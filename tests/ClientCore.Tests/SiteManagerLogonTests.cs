using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientCommon;
using Xunit;

namespace ClientCore.Tests
{
    /// <summary>
    /// The logon (106): the Site Manager chosen in the logon dialog becomes the address the client
    /// connects to, and the licence check that follows the connection refuses a client with no licence.
    /// </summary>
    public class SiteManagerLogonTests
    {
        [Fact]
        public void ChosenSiteManagerReplacesOnlyHostAndPortOfTheClientEndpoint()
        {
            Uri endpoint = new Uri("net.tcp://127.0.0.1:8099/CrossFire/ClientSession");

            // seeded from the ClientSession endpoint of the client section: host and port of the endpoint
            SiteManagerConfigurationInfo seeded = Utility.GetSiteManagerInfoFromEndPoint(endpoint);
            Assert.Equal("127.0.0.1", seeded.FQDN);
            Assert.Equal(8099, seeded.Port);

            // a Site Manager saved with no port takes the endpoint's, and keeps it
            SiteManagerConfigurationInfo noPort = new SiteManagerConfigurationInfo("127.0.0.2");
            ComparableUri uri = Utility.BuildComparableUri(endpoint, noPort);
            Assert.Equal("127.0.0.2", uri.Host);
            Assert.Equal(8099, uri.Port);
            Assert.Equal("net.tcp", uri.Scheme);
            Assert.Equal("/CrossFire/ClientSession", uri.AbsolutePath);
            Assert.Equal(8099, noPort.Port);

            // its own port wins; one with no host gives no address
            uri = Utility.BuildComparableUri(endpoint, new SiteManagerConfigurationInfo("SM", "127.0.0.3", 9001, false));
            Assert.Equal("127.0.0.3", uri.Host);
            Assert.Equal(9001, uri.Port);
            Assert.Null(Utility.BuildComparableUri(endpoint, new SiteManagerConfigurationInfo("SM", " ", 9001, false)));
        }

        [Fact]
        public void LicenceCheckRefusesLogonWhenNoLicenceWasRead()
        {
            using (Form logon = new Form())
            {
                Assert.False(ClientFormHelper.CheckClientLicense(logon));
            }
        }
    }
}
