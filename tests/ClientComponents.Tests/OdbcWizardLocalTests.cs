using System;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.OdbcImport;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using Microsoft.Win32;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// 067's ODBC import wizard in the in-process ("Local") connection, which runs 100's ClientSession (App.config):
    /// the server process itself answers its requests, here from the data sources the ODBC administrator keeps
    /// in the registry.
    /// </summary>
    public class OdbcWizardLocalTests
    {
        private const string Sources = @"Software\ODBC\ODBC.INI";

        [Fact]
        public void TheWizardListsTheDataSourcesAndTakesNoCredentialsForATrustedOne()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
            using (RegistryKey names = Registry.LocalMachine.CreateSubKey(Sources + @"\ODBC Data Sources"))
            using (RegistryKey hr = Registry.LocalMachine.CreateSubKey(Sources + @"\HR"))
            {
                names.SetValue("HR", "SQL Server");
                hr.SetValue("Trusted_Connection", "Yes");
            }
            try
            {
                // as the import editor opens it for a source (with the wizard's record limit: Mono's binding
                // throws where the framework's skips a value out of the box's range)
                var source = new ImportODBCSource();
                ((ImportODBCSource.ConfigInfo)source.Configuration).ODBCConfig.Connection.NoOfRecordsToImport = 1000;
                using (var wizard = new ImportODBCConfiguration(source, ImportAutomationMode.PollingOnSchedule))
                {
                    var dataSources = (ComboBox)wizard.Controls.Find("cmbDSN", true).Single();
                    Assert.Contains("HR", dataSources.Items.Cast<object>().Select(item => item.ToString()));

                    dataSources.SelectedItem = "HR";

                    Assert.False(wizard.Controls.Find("txtUsername", true).Single().Enabled);
                }
            }
            finally
            {
                using (RegistryKey names = Registry.LocalMachine.OpenSubKey(Sources + @"\ODBC Data Sources", true))
                {
                    names.DeleteValue("HR", false);
                }
                Registry.LocalMachine.DeleteSubKeyTree(Sources + @"\HR", false);
            }
        }
    }
}
