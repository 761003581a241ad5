using System.Linq;
using IniFileLib;
using Xunit;
using Session = NextGenClient.Tests.InProcessSession;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The badging station's fingerprint reader settings (050), kept as the server's system variables
    /// of a settings file: what the data service is asked for when they are saved.
    /// </summary>
    public class FingerprintSettingsTests
    {
        // settings opened on a file of their own are saved under that file's name
        [Fact]
        public void FingerprintSettingsSaveToTheFileTheyWereOpenedOn()
        {
            Session.Requests.Clear();
            new FingerprintInfo(@"Badging\Station2.ini").Write();

            // each variable is looked up by "... and ApplicationName = ?", the file's name last
            object[][] queries = Session.Requests.Where(r => (string)r[0] == "FindCollection" && (r[2] as string ?? "").EndsWith("ApplicationName = ?")).ToArray();
            Assert.NotEmpty(queries);
            Assert.All(queries, q => Assert.Equal("Badging_Station2.ini", ((object[])q[3]).Last()));
        }
    }
}
