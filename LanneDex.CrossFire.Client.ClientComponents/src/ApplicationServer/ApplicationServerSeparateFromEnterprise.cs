/*
 * Context-menu command that separates a non-master application server from the enterprise: it
 * resolves the one selected key to a server, asks the operator to confirm, calls the master's
 * separation service and shows any fault or exception that comes back.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationServer
{
    /// <summary>
    /// Separates a satellite application server from the enterprise: offered on the master for
    /// one selected satellite; after the operator confirms, the master is asked to separate it and
    /// a refusal is shown.
    /// </summary>
    public class ApplicationServerSeparateFromEnterprise : IExecutor
    {
        /// <summary>
        /// Read by both the menu check and Execute; while it is null, neither finds a server.
        /// </summary>
        public IClientComponent ClientComponent { get; set; }

        public string DisplayName
        {
            get { return "Separate from Enterprise"; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        /// <summary>
        /// Shown only for a non-master server, when this client is connected to the master and the
        /// current operator may run this command.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                CoreApplicationServer server = SelectedServer();
                return server != null && !server.IsMasterApplicationServer && ApplicationServerClient.IsMaster
                    && ClientComponentsManager.TheCurrentOperator.CanExecute(this);
            }
        }

        /// <summary>
        /// Event-handler form used by menus; the ServerResult is dropped.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        public object Execute(EventArgs args)
        {
            CoreApplicationServer server = SelectedServer();
            if (server == null || server.IsMasterApplicationServer)
            {
                return null;
            }
            // For a server named Site2, the question reads "Separate from Enterprise: Site2?".
            string question = string.Format(CultureInfo.CurrentCulture, "{0}: {1}?", DisplayName, server.Name);
            if (MessageBox.Show(Form.ActiveForm, question, DisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return null;
            }
            ServerResult result = ApplicationServerClient.SeparateSASFromEnterprise(server.ApplicationServerUri.ToString());
            // A null result, or one with neither Exception nor Fault, counts as success and shows
            // nothing; when both are set, the fault's message is shown.
            if (result != null && (result.Exception != null || result.Fault != null))
            {
                string message = result.Fault != null ? result.Fault.Message : result.Exception.Message;
                MessageBox.Show(Form.ActiveForm, message, DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Null when no single server is selected, the server is the master or the operator
            // says no; otherwise the server's result, even a failed one.
            return result;
        }

        /// <summary>
        /// The application server of the one selected key; null otherwise.
        /// </summary>
        private CoreApplicationServer SelectedServer()
        {
            // Zero or several selected keys give null, so the command works on exactly one server.
            if (ClientComponent == null || ClientComponent.DataObjectKeys.Count != 1)
            {
                return null;
            }
            ObjectKey key = ClientComponent.DataObjectKeys[0] as ObjectKey;
            // The key's first value must be a boxed int, because the cast unboxes it; any other
            // type throws InvalidCastException.
            return key == null ? null : ApplicationServerClient.Instance.GetApplicationServer((int)key.Values[0]);
        }
    }
}
