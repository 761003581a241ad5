using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.OdbcImport;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using Xunit;

namespace DataSync.Tests
{
    /// <summary>
    /// The ODBC import source's configuration wizard (067) saved with Save &amp; Close and opened again:
    /// what it stores is what it shows the next time. A client of another server, it reads the data
    /// source's tables and columns from that server, here the double below.
    /// </summary>
    [Collection("ODBC import")]
    public class OdbcImportConfigurationTests
    {
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        // a source whose data source and table were chosen before (the wizard lists the table's
        // columns as it opens), with the record limit and polling interval it was saved with
        private static ImportODBCSource Source()
        {
            var source = new ImportODBCSource();
            var config = (ImportODBCSource.ConfigInfo)source.Configuration;
            config.ODBCConfig.Connection.DSNName = InProcessSession.DataSource;
            config.ODBCConfig.Connection.TableName = InProcessSession.Table;
            config.ODBCConfig.Connection.NoOfRecordsToImport = 500;
            config.PollingIntervalSecondes = 30;
            return source;
        }

        private static void Pick(ComboBox list, string text)
        {
            list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == text);
        }

        // Opens the wizard as the import editor does (ImportODBCSourceControl) and lets the user work in
        // it. A message it shows (a refusal, or a failure it caught) is closed and makes the test fail,
        // rather than wait for a click.
        private static void Use(ImportODBCSource source, Action<ImportODBCConfiguration> user)
        {
            var shown = new List<string>();
            ClientServerConnection.Instance.ClientInfo.ClientType = ClientType.RemoteClient;
            using (var watch = new Timer { Interval = 500 })
            using (var wizard = new ImportODBCConfiguration(source, ImportAutomationMode.PollingOnSchedule))
            {
                watch.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                        shown.Add(box.Text + ": " + (text == null ? null : text.GetValue(box)));
                        box.Close();
                    }
                };
                watch.Start();
                try
                {
                    wizard.Show();
                    user(wizard);
                }
                finally
                {
                    Assert.Empty(shown);
                }
            }
        }

        // the user picks the key (none when null), tracks changes by the timestamp field, picks the
        // import mode field, then Save & Close
        private static void SaveAndClose(ImportODBCSource source, string key, string timeStamp, string modeField)
        {
            Use(source, wizard =>
            {
                if (key != null)
                {
                    Pick(Find<ComboBox>(wizard, "cmbPK"), key);
                }
                Find<CheckBox>(wizard, "chkTimeStamp").Checked = true;
                Pick(Find<ComboBox>(wizard, "cmbTimeStamp"), timeStamp);
                Pick(Find<ComboBox>(wizard, "cmbIMField"), modeField);

                Find<ToolStrip>(wizard, "connectConfigurationToolstrip").Items["buttonSaveAndClose"].PerformClick();

                Assert.False(wizard.Visible);
            });
        }

        [Fact]
        public void TheSavedKeyTimestampAndModeFieldsAreShownWhenTheWizardOpensAgain()
        {
            var source = Source();
            SaveAndClose(source, "Id", "Changed (DateTime)", "Mode (String)");

            var saved = ((ImportODBCSource.ConfigInfo)source.Configuration).ODBCConfig.Connection;
            Assert.Equal(new[] { "Id" }, saved.PrimaryKey);
            Assert.Equal("Changed (DateTime)", saved.TimeStampField);
            Assert.Equal("Mode (String)", saved.ImportModeField);
            Use(source, wizard =>
            {
                Assert.Equal("Id", Find<ComboBox>(wizard, "cmbPK").Text);
                Assert.True(Find<CheckBox>(wizard, "chkTimeStamp").Checked);
                Assert.Equal("Changed (DateTime)", Find<ComboBox>(wizard, "cmbTimeStamp").Text);
                Assert.Equal("Mode (String)", Find<ComboBox>(wizard, "cmbIMField").Text);
            });
        }

        [Fact]
        public void ASourceSavedWithNoKeyPickedHasAnEmptyKey()
        {
            var source = Source();
            SaveAndClose(source, null, "Changed (DateTime)", "Mode (String)");

            // the import reads the key's count (089 ImportODBCSource) to build its delete statements
            var saved = ((ImportODBCSource.ConfigInfo)source.Configuration).ODBCConfig.Connection;
            Assert.NotNull(saved.PrimaryKey);
            Assert.Empty(saved.PrimaryKey);
        }
    }

    /// <summary>
    /// Test double of the server the client is connected to, reached through ClientServerConnection's
    /// in-process connection, which finds it under the server session's name (registered below; App.config
    /// gives it a base address). It answers the ODBC wizard's requests (ImportODBCConfigurationService) as
    /// the server reads them from one data source holding one table, in the form of the ODBC schema tables;
    /// any other request finds nothing. (The server reads them through OdbcConnection.GetSchema, which fails
    /// under Mono with any driver: Mono's System.Data carries no ODBC metadata. ClientComponents.Tests runs
    /// the wizard in the Local connection against 100's real session.)
    /// </summary>
    public class InProcessSession : IClientSession
    {
        public const string DataSource = "HR";
        public const string Table = "dbo.People";

        private static DataTable Schema(params string[] columns)
        {
            var table = new DataTable();
            foreach (string column in columns)
            {
                table.Columns.Add(column, column == "DATA_TYPE" || column == "SQL_DATA_TYPE" ? typeof(short) : typeof(string));
            }
            return table;
        }

        private static object Answer(string request, ImportODBCSource.ConfigInfo config)
        {
            switch (request)
            {
                case "GetServerDSNs":
                    return new SortedList { { DataSource, 1 } };
                case "GetDSNAuthentication":
                    return new[] { "No", string.Empty };
                case "CheckConnection":
                    return config.ODBCConfig.Connection.DSNName == DataSource;
                case "GetExternalTables":
                    DataTable tables = Schema("TABLE_CAT", "TABLE_SCHEM", "TABLE_NAME", "TABLE_TYPE", "REMARKS");
                    tables.Rows.Add(DataSource, "dbo", "People", "TABLE", null);
                    return tables;
                case "GetExternalViews":
                    return Schema("TABLE_CAT", "TABLE_SCHEM", "TABLE_NAME", "TABLE_TYPE", "REMARKS");
                case "GetExternalFields":
                    DataTable columns = Schema("TABLE_CAT", "TABLE_SCHEM", "TABLE_NAME", "COLUMN_NAME", "DATA_TYPE", "TYPE_NAME", "SQL_DATA_TYPE");
                    if (config.ODBCConfig.Connection.TableName == Table)
                    {
                        columns.Rows.Add(DataSource, "dbo", "People", "Id", (short)4, "int", (short)4);
                        columns.Rows.Add(DataSource, "dbo", "People", "Name", (short)12, "varchar", (short)12);
                        columns.Rows.Add(DataSource, "dbo", "People", "Changed", (short)93, "datetime", (short)9);
                        columns.Rows.Add(DataSource, "dbo", "People", "Mode", (short)12, "varchar", (short)12);
                    }
                    return columns;
                case "GetIndexes":
                    // no unique index: the key is the column picked
                    return Schema("TABLE_CAT", "TABLE_SCHEM", "TABLE_NAME", "NON_UNIQUE", "INDEX_QUALIFIER", "INDEX_NAME", "TYPE", "ORDINAL_POSITION", "COLUMN_NAME");
                default:
                    return null;
            }
        }

        public ServerResult ServiceRequest(string serviceName, string request, object[] args)
        {
            var config = (args ?? new object[0]).OfType<ImportODBCSource.ConfigInfo>().FirstOrDefault();
            if (serviceName.TrimStart('*') == typeof(ImportODBCConfigurationService).FullName && config != null)
            {
                return new ServerResult(Answer(request, config));
            }
            return new ServerResult((object)null);
        }

        public ServerResult Ping(ClientInfo clientInfo) { return new ServerResult((object)null); }
        public void UnregisterTypeLevelNotification(string eventArgsType, string[] typesToRemove) { }
        public void RegisterTypeLevelNotification(string[] typesRequested, string eventArgsType, NotificationReturn notificationReturnOptions, List<string[]> filterNotificationBy, bool overwriteExistingRegistration) { }
        public ServerResult ServiceRequestInterop(string serviceName, string request, object[] args) { return ServiceRequest(serviceName, request, args); }
        public List<ClientInfo> GetClientsInfo() { return new List<ClientInfo>(); }
        public IWorkstation GetWorkstation() { return null; }
        public ServerResult NegotiateKeyExchange(System.Security.Cryptography.RSAParameters clientParams) { return new ServerResult((object)null); }
        public ServerResult ServiceRequestBasic(byte[] requestData, bool isInterop) { return new ServerResult((object)null); }
        public ServerResult ValidateUser(byte[] encryptedUserName, byte[] encryptedPassword) { return new ServerResult((object)null); }
        public ServerResult ValidateCustomUser(string usernameTag, byte[] encryptedPassword) { return new ServerResult((object)null); }
    }

    /// <summary>
    /// Puts the double in the type manager under the server session's name before any test runs, so the
    /// double never carries that name itself (the program's folder holds the test assemblies too).
    /// </summary>
    internal static class InProcessSessionRegistration
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            var types = (Dictionary<string, Type>)typeof(TypeManager).GetField("_typesByName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(TypeManager.Instance);
            lock (types)
            {
                types["LanneDex.CrossFire.Server.ClientInterfaceLayer.ClientSession"] = typeof(InProcessSession);
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
