using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommandLine;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.ClientCommon;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientCommon;
using LanneDex.NextGen.Client.Navigation;
using ClientLicenseCheck = LanneDex.NextGen.Client.Navigation.LicenseCheck.LicenseCheck;

namespace LanneDex.NextGen.Client.AdminWorkstation
{
    /// <summary>
    /// The start of the client: loads the program's assemblies, connects to the application server, logs the
    /// operator in, checks the client against the server and the licence, and runs the main window.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Minutes between the questions whether to keep waiting for the server.
        /// </summary>
        private const int MinutesToWait = 1;

        [STAThread]
        private static int Main(string[] args)
        {
            // The journal entries of the licence check name the application by the main thread: AdminWorkstation,
            // or MonitoringStation when the program runs under that name.
            string exeName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            Thread.CurrentThread.Name = exeName.Substring(exeName.LastIndexOf('.') + 1);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CommandLineArguments arguments = ReadArguments(args);

            // Every assembly beside the exe: the client components, their objects and executors are found by type.
            TypeManager.Instance.LoadAllAssemblies(Application.StartupPath, false);

            bool connected = false;
            try
            {
                connected = Connect(arguments);
                if (!connected)
                {
                    return 1;
                }

                // Reads the licence and logs the operator in (the account the connection runs under); a refused
                // operator has been told why.
                if (!ClientComponentsManager.LoadClientComponents())
                {
                    return 1;
                }

                int monitorNumber;
                using (WorkstationForm mainForm = new WorkstationForm(int.TryParse(arguments.MonitorNumber, out monitorNumber) ? monitorNumber : null))
                {
                    if (!ClientFormHelper.CheckClientServerVersions(mainForm) || !ClientFormHelper.CheckClientLicense(mainForm) || !ClientLicenseCheck.Query())
                    {
                        return 1;
                    }
                    try
                    {
                        Application.Run(mainForm);
                    }
                    finally
                    {
                        // gives back the concurrent client the licence check took
                        ClientLicenseCheck.Dispose();
                    }
                }
                return 0;
            }
            finally
            {
                if (ClientComponentsManager.NumberOfOperatorsOnStack > 0)
                {
                    ClientComponentsManager.UnloadClientComponents();
                }
                if (connected)
                {
                    ClientServerConnection.Instance.LogOffUser();
                }
            }
        }

        /// <summary>
        /// Connects (with the one the command line names; else, where single sign-on is off, with the account the
        /// operator logs on with in the logon dialog; else with the operator's Windows account) and wires the
        /// application servers, asking the operator every few minutes whether to keep waiting; an operator who stops
        /// waiting may correct the servers' addresses in the Configure dialog for the next start.
        /// </summary>
        private static bool Connect(CommandLineArguments arguments)
        {
            if (!string.IsNullOrEmpty(arguments.OperatorName))
            {
                int slash = arguments.OperatorName.IndexOf('\\');
                CrossFireServiceFault fault;
                if (!ClientServerConnection.ConnectToServer(slash < 0 ? string.Empty : arguments.OperatorName.Substring(0, slash),
                    arguments.OperatorName.Substring(slash + 1), arguments.Password, out fault)
                    && fault != null && fault.FaultCode == ServerFaultCode.BadCredentials)
                {
                    MessageBox.Show(fault.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else if (!OperatorAuthentication.Instance.ShouldShowSingleSignOnDialog
                && OperatorAuthentication.Instance.AuthenticateOperator(Application.ProductName) != OperatorAuthenticationForm.FormReturnValues.LOGIN_OK)
            {
                return false;
            }

            ServerConnectWaitDialog waitDialog = new ServerConnectWaitDialog(MinutesToWait);
            while (!ApplicationServerClient.Instance.WireApplicationServers())
            {
                if (waitDialog.WaitTimeReached() && waitDialog.ShowMessage() == DialogResult.No)
                {
                    using (Configure configure = new Configure())
                    {
                        configure.ShowDialog();
                    }
                    return false;
                }
                Thread.Sleep(500);
            }
            return true;
        }

        /// <summary>
        /// Fills the command line arguments from "/Name:value" (or "-Name:value") items, each field by its name;
        /// the values are taken as written.
        /// </summary>
        private static CommandLineArguments ReadArguments(string[] args)
        {
            CommandLineArguments arguments = new CommandLineArguments();
            foreach (string arg in args)
            {
                int colon = arg.IndexOf(':');
                if (colon < 2 || (arg[0] != '/' && arg[0] != '-'))
                {
                    continue;
                }
                FieldInfo field = typeof(CommandLineArguments).GetField(arg.Substring(1, colon - 1), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (field != null && field.IsDefined(typeof(ArgumentAttribute), false))
                {
                    field.SetValue(arguments, arg.Substring(colon + 1));
                }
            }
            return arguments;
        }
    }
}
