using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientCommon;
using Xunit;
using ClientLicenseCheck = LanneDex.NextGen.Client.Navigation.LicenseCheck.LicenseCheck;

namespace ClientInterface.Tests
{
    /// <summary>
    /// The checks the start (start/.../Program.cs) runs once the operator is logged in, against the in-process
    /// server (Local mode) with the program's assemblies loaded as Main loads them: the client-server version check
    /// passes; the concurrent-client licence check refuses, since the server's licence authority holds no licence.
    /// </summary>
    [Collection("Local server")]
    public class StartChecksTests
    {
        public StartChecksTests()
        {
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        [Fact]
        public void VersionCheckPassesAgainstTheInProcessServer()
        {
            using (Form mainForm = new Form())
            {
                Assert.True(ClientFormHelper.CheckClientServerVersions(mainForm));
            }
        }

        [Fact]
        public void LicenceCheckRefusesTheConcurrentClient()
        {
            FieldInfo currentLicense = typeof(ClientComponentsManager).GetField("_currentLicense", BindingFlags.NonPublic | BindingFlags.Static);
            // closes any message box the check shows, so that a check that talks to the operator cannot hang the test
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                }
            };
            try
            {
                // the licence as LoadClientComponents reads it first thing (the data service holds no licence record)
                currentLicense.SetValue(null, CurrentPlatformLicense.GetCurrentLicense());
                closer.Start();

                // the server's licence authority gives no concurrent client: the start exits
                Assert.False(ClientLicenseCheck.Query());
            }
            finally
            {
                closer.Dispose();
                currentLicense.SetValue(null, null);
            }
        }
    }
}
