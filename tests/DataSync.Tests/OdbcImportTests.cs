/*
 * Exercises the ODBC import source's sample-records dialog and source panel against a stored
 * source, not against a live data source. Each test builds a source with `Source`, sets the static
 * `ClassOdbc` fields the dialog compares the source with, then shows the control and clicks or
 * calls what a user or the import editor would. Because `ClassOdbc` is static and
 * `ClientServerConnection` is a single instance, the tests share state. They reset the fields they
 * rely on, and the "ODBC import" collection keeps them from running in parallel with the
 * configuration tests, which touch the same state.
 */
using System;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.OdbcImport;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using SaveOption = LanneDex.CrossFire.Client.Core.SaveOption;
using Xunit;

namespace DataSync.Tests
{
    /// <summary>
    /// The ODBC import source's screens (067) on what they decide without an ODBC driver or a
    /// server: the sample-records dialog confirming a data source and table, and the source
    /// panel's summary of a stored source and its save check. (The configuration wizard lists the
    /// server's data sources as it opens, so it needs a server.)
    /// </summary>
    [Collection("ODBC import")]
    public class OdbcImportTests
    {
        /// <summary>
        /// Expected messages are loaded from the plug-in's own resources, through the assembly that
        /// holds `ClassOdbc`, so the test compares against the texts the screens show rather than
        /// copies typed here.
        /// </summary>
        private static readonly ResourceManager Texts = new ResourceManager(
            "LanneDex.CrossFire.Client.ClientComponents.OdbcImport.Properties.Resources", typeof(ClassOdbc).Assembly);

        /// <summary>
        /// The search covers all nested controls because the second argument is true. `Single`
        /// throws when no control, or more than one, has the name, so a renamed control fails the
        /// test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Builds an unsaved source with only the DSN, table and user name set. The user name
        /// "reader" is what the sample dialog is expected to show when it accepts the source.
        /// </summary>
        private static ImportODBCSource Source(string dsn, string table)
        {
            var source = new ImportODBCSource();
            var connection = ((ImportODBCSource.ConfigInfo)source.Configuration).ODBCConfig.Connection;
            connection.DSNName = dsn;
            connection.TableName = table;
            connection.DSNUserName = "reader";
            return source;
        }

        [Fact]
        public void TheSampleStepWithTheKnownSourceAndTableIsConfirmedWithItsCredentials()
        {
            var source = Source("HR", "People");
            // These static fields are read when the dialog is built, so they must be set before
            // the constructor runs.
            ClassOdbc.DBName = "HR";
            ClassOdbc.TableName = "People";
            ClassOdbc.IsSampleRecords = false;
            using (var dialog = new ODBCSampleRecords(source))
            {
                dialog.Show();
                // With `DBName` and `TableName` matching the source, the stored user name is
                // filled in and locked.
                Assert.Equal("reader", Find<TextBox>(dialog, "txtUsername").Text);
                Assert.True(Find<TextBox>(dialog, "txtUsername").ReadOnly);

                // `PerformClick` raises the button's `Click` handler as a user's click would.
                Find<ToolStrip>(dialog, "connectConfigurationToolstrip").Items["buttonSaveAndClose"].PerformClick();

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.True(ClassOdbc.IsSampleRecords);
            }
        }

        [Fact]
        public void ASampleStepForAnotherSourceWithNoTableShowsNoCredentialsAndIsRefused()
        {
            var source = Source("HR", "People");
            // A data source other than the source's, and no table, so neither the stored
            // credentials nor a table apply.
            ClassOdbc.DBName = "Payroll";
            ClassOdbc.TableName = null;
            ClassOdbc.IsSampleRecords = false;
            using (var dialog = new ODBCSampleRecords(source))
            {
                dialog.Show();
                Assert.Equal(string.Empty, Find<TextBox>(dialog, "txtUsername").Text);

                Find<ToolStrip>(dialog, "connectConfigurationToolstrip").Items["buttonSaveAndClose"].PerformClick();

                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.False(ClassOdbc.IsSampleRecords);
                var errors = ((IClientComponentControlBuilder)dialog).ComponentErrorProvider;
                // The refusal is only about the table: the data source control carries no error,
                // while the table list carries the `ExternalTableNull` message.
                Assert.Equal(string.Empty, errors.GetError(Find<Control>(dialog, "cmbDSN")));
                Assert.Equal(Texts.GetString("ExternalTableNull"), errors.GetError(Find<Control>(dialog, "cmbExtTables")));
            }
        }

        [Fact]
        public void ASampleStepWithNoKnownSourceListsTheServersDataSources()
        {
            // a client of another server: the data sources are the server's (the double in
            // OdbcImportConfigurationTests)
            ClientServerConnection.Instance.ClientInfo.ClientType = ClientType.RemoteClient;
            // The source names "HR", but with `DBName` null the dialog ignores it and asks the
            // server for its data sources.
            var source = Source("HR", "People");
            ClassOdbc.DBName = null;
            ClassOdbc.TableName = null;
            using (var dialog = new ODBCSampleRecords(source))
            {
                dialog.Show();

                Assert.True(dialog.Visible);
                var sources = Find<ComboBox>(dialog, "cmbDSN");
                // The server double answers `GetServerDSNs` with one entry, so the list is the
                // default placeholder followed by that one name.
                Assert.Equal(new[] { Texts.GetString("DefaultDSNName"), InProcessSession.DataSource }, sources.Items.Cast<object>().Select(item => item.ToString()));
                Assert.False(Find<TextBox>(dialog, "txtUsername").ReadOnly);
            }
        }

        private static ImportODBCSourceControl Panel(Form host, ImportODBCSource source)
        {
            // as the import editor makes a source's panel: created, given the source, then shown
            var panel = new ImportODBCSourceControl();
            // The source is assigned before the panel joins the form and is shown, in that order.
            panel.ImportSource = source;
            host.Controls.Add(panel);
            host.Show();
            return panel;
        }

        [Fact]
        public void TheSourcePanelShowsAStoredSourceWithItsFilterAndDeleteOption()
        {
            var stored = Source("HR", "People");
            var connection = ((ImportODBCSource.ConfigInfo)stored.Configuration).ODBCConfig.Connection;
            // The filter is stored as XML-encoded text holding a query with one parameter.
            connection.QueryExpression = QueryExpression.XmlEncode(new QueryExpression(typeof(object), "Dept = ?", new object[] { 7 }));
            connection.TimeStampField = "Changed (DateTime)";
            connection.DeleteRecordByRecord = true;
            using (var host = new Form())
            {
                var panel = Panel(host, stored);

                Assert.Equal("HR", Find<TextBox>(panel, "txtServerName").Text);
                Assert.Equal("People", Find<TextBox>(panel, "txtExtTable").Text);
                // With a timestamp field and `DeleteRecordByRecord` set, the summary is the
                // timestamp-mode text, then "; ", then the delete-option text with `RecordDelete`
                // put into its placeholder.
                Assert.Equal(Texts.GetString("TimeStampAndRecord") + "; " + string.Format(Texts.GetString("DeleteOptionText"), Texts.GetString("RecordDelete")),
                    Find<TextBox>(panel, "textSearchFilter").Text);
                // the sample step offers the stored source and table
                Assert.Equal("HR", ClassOdbc.DBName);
                // Showing the panel copies the source's data source and table into `ClassOdbc`.
                Assert.Equal("People", ClassOdbc.TableName);
            }
        }

        [Fact]
        public void OnlyASourceWithADataSourceNameIsSaved()
        {
            // Runs twice: an empty DSN, which must be refused, and "HR", which must be accepted.
            foreach (string dsn in new[] { string.Empty, "HR" })
            {
                // a template import: its mapping is not checked on save
                var source = Source(dsn, "People");
                // Wraps the source in a template import, so the save outcome depends on the DSN
                // alone.
                var import = new Import();
                import.ImportSource = source;
                import.Template = true;
                using (var host = new Form())
                {
                    var panel = Panel(host, source);
                    var args = new SaveObjectEventArgs(SaveOption.SaveAndClose);

                    // Calls the save handler directly with the panel as sender, standing in for
                    // the editor's save event.
                    panel.Saving(panel, args);

                    // For "" the expected value is true (cancelled); for "HR" it is false (saved).
                    Assert.Equal(dsn.Length == 0, args.CancelArgs.Cancel);
                }
            }
        }
    }
}
