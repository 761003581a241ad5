using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using LanneDex.CrossFire.ClientCommon;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientCommon;
using Xunit;

namespace ClientCore.Tests
{
    /// <summary>
    /// The start: the configs the build ships beside the client programs and the driver service hold what the
    /// connection (077) asks for by name, and the start opens the logon dialog where single sign-on is off.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void ShippedConfigsNameEveryBindingAndEndpointTheConnectionAsksFor()
        {
            foreach (string exe in new[] { "LanneDex.NextGen.Client.AdminWorkstation.exe", "LanneDex.NextGen.Client.MonitoringStation.exe",
                "LanneDex.NextGen.Server.AssaDriverService.exe" })
            {
                string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe + ".config");
                Assert.True(File.Exists(config), config);
                AppDomain domain = AppDomain.CreateDomain(exe, null,
                    new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
                try
                {
                    domain.DoCallBack(BuildConnectionChannels);
                    string failures = (string)domain.GetData("failures");
                    Assert.True(failures.Length == 0, exe + ": " + failures);
                }
                finally
                {
                    AppDomain.Unload(domain);
                }
            }
        }

        /// <summary>
        /// Runs in a domain with the shipped config: builds what ClientServerConnection builds by name for a net.tcp
        /// server (the session endpoint and binding, the stream endpoint and binding, and the stream address it
        /// derives from the session's), and leaves the faults found as the domain's "failures".
        /// </summary>
        private static void BuildConnectionChannels()
        {
            List<string> failures = new List<string>();
            try
            {
                Uri sessionUri = new DuplexChannelFactory<IClientSession>(new InstanceContext(new ClientConnectionManager(null)), "ClientSession").Endpoint.Address.Uri;
                new NetTcpBinding("ServiceBinding");

                ChannelFactory<IClientStream> streamFactory = new ChannelFactory<IClientStream>("ClientStream");
                if (new NetTcpBinding("StreamBinding").TransferMode != TransferMode.Streamed)
                {
                    failures.Add("StreamBinding does not stream");
                }
                string streamUri = sessionUri.ToString().Replace("IClientSession", "IClientStream")
                    .Replace(sessionUri.Port.ToString(), streamFactory.Endpoint.Address.Uri.Port.ToString());
                if (streamUri != streamFactory.Endpoint.Address.Uri.ToString())
                {
                    failures.Add("the stream address derived from the session's, " + streamUri + ", is not ClientStream's " + streamFactory.Endpoint.Address.Uri);
                }
            }
            catch (Exception e)
            {
                failures.Add(e.ToString());
            }
            AppDomain.CurrentDomain.SetData("failures", string.Join("; ", failures));
        }

        [Fact]
        public void ProgramOpensTheLogonDialogWhereSingleSignOnIsOffAndNoOperatorIsGiven()
        {
            string folder = Path.Combine(Path.GetTempPath(), "start-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            FieldInfo singleSignOnPath = typeof(Utility).GetField("_SingleSignOnConfigPath", BindingFlags.NonPublic | BindingFlags.Static);
            FieldInfo siteManagerPath = typeof(Utility).GetField("_SiteManagerConfigPath", BindingFlags.NonPublic | BindingFlags.Static);
            object oldSingleSignOnPath = singleSignOnPath.GetValue(null), oldSiteManagerPath = siteManagerPath.GetValue(null);
            List<string> dialogs = new List<string>();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                {
                    dialogs.Add(form.GetType().Name);
                    form.Close();
                }
            };
            try
            {
                // the operator's saved single sign-on configuration: single sign-on off; one saved Site Manager
                singleSignOnPath.SetValue(null, Path.Combine(folder, "SingleSignOn.cfg"));
                siteManagerPath.SetValue(null, Path.Combine(folder, "SiteManagerConfigurationInfo.xml"));
                File.WriteAllText(Path.Combine(folder, "SiteManagerConfigurationInfo.xml"), string.Empty);
                Utility.WriteSingleSignOnConfiguration(new SingleSignOnConfiguration(false, false));
                Utility.SaveSiteManagersToSettingsFile(new[] { new SiteManagerConfigurationInfo("Site", "localhost", 8999, true) });

                // the start with no operator on its command line, as Main calls it; the operator leaves the dialog
                Type program = Type.GetType("LanneDex.NextGen.Client.AdminWorkstation.Program, LanneDex.NextGen.Client.AdminWorkstation", true);
                MethodInfo connect = program.GetMethod("Connect", BindingFlags.NonPublic | BindingFlags.Static);
                closer.Start();
                bool connected = (bool)connect.Invoke(null, new object[] { new CommandLineArguments() });

                Assert.Equal(new[] { typeof(OperatorAuthenticationForm).Name }, dialogs.ToArray());
                Assert.False(connected);
            }
            finally
            {
                closer.Dispose();
                singleSignOnPath.SetValue(null, oldSingleSignOnPath);
                siteManagerPath.SetValue(null, oldSiteManagerPath);
                Directory.Delete(folder, true);
            }
        }
    }
}
