/*
 * Drives the import API through LdapFactory, with the environment variable set so that the
 * simulator is handed out. The information service test walks through connect, query and
 * disconnect, and checks that calls made outside a connection, and a second connect, fail with
 * LdapApiException. The import server test applies a three-attribute schema and subscribes to the
 * record and stop events. It then runs a full scan followed by an ordinary scan, waiting for
 * ScanStopped each time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using LanneDex.Shared.LdapImport.Api;
using Xunit;

namespace SmallParts.Tests
{
    // 104's import API, as LdapFactory hands it out with the built-in simulator selected.
    public class LdapImportSimulatorTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the variable is set before every factory
        /// call; it is set for the process and stays set afterwards.
        /// </summary>
        public LdapImportSimulatorTests()
        {
            Environment.SetEnvironmentVariable("LanneDex.LdapImportImplementation", "1");
        }

        [Fact]
        public void InformationServiceAnswersOnlyWhileConnected()
        {
            ILdapInformationService service = LdapFactory.CreateLdapInformationService(CultureInfo.InvariantCulture);
            // Before Connect, queries are refused.
            Assert.Throws<LdapApiException>(() => service.GetLdapServerInfo(30));

            service.Connect(new ConnectionConfiguration(), 30);
            // A second Connect on a connected service is refused rather than treated as a
            // reconnect.
            Assert.Throws<LdapApiException>(() => service.Connect(new ConnectionConfiguration(), 30));

            GeneralLdapServerInfo info = service.GetLdapServerInfo(30);
            Assert.Equal(ImplementationClass.LdapSimulator, info.Implemention);
            Assert.True((info.SupportedControls & LdapControls.Paging) == LdapControls.Paging);

            LdapSchema schema = service.GetLdapAttributes(new List<string> { "user" }, 30);
            Assert.Equal(LdapDatatype.String, schema.FindAttribute("FirstName").LdapDatatype);
            Assert.Equal(LdapDatatype.Integer, schema.FindAttribute("CardNumber").LdapDatatype);
            // An empty class list gives null rather than an empty schema, while an unknown class
            // name is an error.
            Assert.Null(service.GetLdapAttributes(new List<string>(), 30));
            Assert.Throws<LdapApiException>(() => service.GetLdapAttributes(new List<string> { "bad class" }, 30));

            string filterUsed;
            // With 10 and 5 as the first two arguments, five records come back, the first named
            // RecordNumber11 with lastLogon 10006; the same call with empty base and filter
            // strings throws ArgumentException.
            RecordToTransfer[] records = service.GetTestRecords(10, 5, 100, "DC=Boston", "(objectClass=user)", null, 30, true, out filterUsed);
            Assert.Equal(5, records.Length);
            Assert.Equal(new[] { "RecordNumber11" }, records[0].FindField("name"));
            Assert.Equal(new[] { "10006" }, records[0].FindField("lastLogon"));
            Assert.StartsWith("(objectClass=user)", filterUsed);
            Assert.Throws<ArgumentException>(() => service.GetTestRecords(10, 5, 100, "", "", null, 30, true, out filterUsed));

            service.Disconnect();
            Assert.Throws<LdapApiException>(() => service.GetLdapStructuralClasses(30));
        }

        [Fact]
        public void FullScanReportsFortyRecordsOfTheActiveSchema()
        {
            ILdapImportServer server = LdapFactory.CreateLdapImportServer(CultureInfo.InvariantCulture);
            // Scanning before any configuration or connection is refused.
            Assert.Throws<LdapApiException>(() => server.StartScan());

            LdapImportServerConfig config = new LdapImportServerConfig();
            config.TheLdapSchema.AddAttribute(new LdapAttribute("FirstName", LdapDatatype.String));
            config.TheLdapSchema.AddAttribute(new LdapAttribute("CardNumber", LdapDatatype.Integer));
            config.TheLdapSchema.AddAttribute(new LdapAttribute("ClearanceToAddList", LdapDatatype.String));
            server.Configuration = config;
            server.UpdateConfiguration();
            Assert.Same(config, server.CurrentConfiguration);

            List<RecordToTransfer> records = new List<RecordToTransfer>();
            ManualResetEvent stopped = new ManualResetEvent(false);
            // Each offered record is kept for the checks below and acknowledged as FinishedImport
            // through the event args.
            server.RecordChanged += (s, e) => { records.Add(e.Record); e.ImportStatus = ImportResult.FinishedImport; };
            server.ScanStopped += (s, e) => stopped.Set();

            server.Connect();
            server.ResetToFullScan();
            server.StartScan();
            // The end of the scan is known only from ScanStopped; the ten-second cap makes a hung
            // scan fail instead of blocking.
            Assert.True(stopped.WaitOne(10000));

            Assert.Equal(ImportScanStatus.Connected, server.CheckStatus());
            // The full scan gives 40 records, the first a Set and the second a Delete, and a
            // multi-valued field such as the clearance list comes back as several strings.
            Assert.Equal(40, records.Count);
            Assert.Equal(Operation.Set, records[0].CurrentOperation);
            Assert.Equal(Operation.Delete, records[1].CurrentOperation);
            Assert.Equal(new[] { "FirstNameÈËèî1001" }, records[0].FindField("FirstName"));
            Assert.Equal(new[] { "1040" }, records[39].FindField("CardNumber"));
            Assert.Equal(new[] { "c1", "c2", "c3" }, records[0].FindField("ClearanceToAddList"));

            // the reset is used up: the next scan reports a single record
            stopped.Reset();
            records.Clear();
            server.StartScan();
            Assert.True(stopped.WaitOne(10000));
            Assert.Single(records);
            server.Disconnect();
            Assert.Equal(ImportScanStatus.Disconnected, server.CheckStatus());
        }
    }
}
