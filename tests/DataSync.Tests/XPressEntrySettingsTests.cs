/*
 * Tests how cSettingsVariables tracks changes and carries them to a client. Each setter that
 * changes a value adds an entry to AllChanged under the property's name, unless m_bloading is set.
 * The second test calls SerializeHash on the server and then sends a SettingsData built from it
 * through a data contract round trip. The client then calls DeserializeHash to rebuild AllChanged
 * from the encoded text.
 */
using System.IO;
using System.Runtime.Serialization;
using XPressEntry;
using Xunit;

namespace DataSync.Tests
{
    /// <summary>
    /// 040 cSettingsVariables: the XPressEntry settings record each property changed through its
    /// setter under the property's name, and carry those changes (as encoded text) and the user
    /// field labels to a client in SettingsData.
    /// </summary>
    public class XPressEntrySettingsTests
    {
        [Fact]
        public void ASetterRecordsARealChangeUnderItsPropertyNameButNotWhileLoading()
        {
            var settings = new cSettingsVariables();

            settings.SSLEnabled = true;
            settings.XPressEntryServerPort = 30000;   // its default: no change
            settings.SMifareKeyA = "A0";
            settings.OccupantHighlightDuration_2 = 9;

            // The count is three, not four, because the port was set to the value it already held
            // and so added no entry.
            Assert.Equal(3, settings.AllChanged.Count);
            Assert.Equal(true, settings.AllChanged["SSLEnabled"]);
            Assert.Equal("A0", settings.AllChanged["SMifareKeyA"]);
            Assert.Equal(9, settings.AllChanged["OccupantHighlightDuration_2"]);

            // While m_bloading is true the new value is still stored, as the last assert shows,
            // but nothing is added to AllChanged.
            settings.m_bloading = true;
            settings.XPressEntryServerPort = 31000;
            Assert.False(settings.AllChanged.ContainsKey("XPressEntryServerPort"));
            Assert.Equal(31000, settings.XPressEntryServerPort);
        }

        [Fact]
        public void SettingsDataCarriesTheEncodedChangesAndTheUserFieldLabelsToTheClient()
        {
            var server = new cSettingsVariables();
            string sErr = "";
            // A fresh object has nothing encoded yet, so DeserializeHash returns false and reports
            // why through the ref string.
            Assert.False(server.DeserializeHash(ref sErr));
            Assert.Equal("Settings do not exist", sErr);

            server.UDF1 = "Vehicle";
            server.SSLEnabled = true;
            // SerializeHash encodes the two recorded changes as the text that SettingsData later
            // carries.
            Assert.True(server.SerializeHash(ref sErr));

            // GetSettingsData's reply as WCF sends it.
            var serializer = new DataContractSerializer(typeof(SettingsData));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, new SettingsData(server));
            // WriteObject leaves the stream at its end, so it must be rewound before ReadObject.
            stream.Position = 0;
            cSettingsVariables client = ((SettingsData)serializer.ReadObject(stream)).GetSettingsVariables();

            Assert.Equal("Vehicle", client.UDFWithType1.ToString());
            Assert.True(client.SSLEnabled);
            // The client's AllChanged holds the server's two entries only after DeserializeHash
            // has decoded them.
            Assert.True(client.DeserializeHash(ref sErr));
            Assert.Equal(2, client.AllChanged.Count);
            Assert.Equal("Vehicle", client.AllChanged["UDF1"]);
            Assert.Equal(true, client.AllChanged["SSLEnabled"]);
        }
    }
}
