/*
 * Builds an absolutely positioned logon dialog in code: five labelled rows at 30-pixel steps, then
 * OK and Exit buttons. The site manager list comes from the settings file. OK calls LogUserIn,
 * which picks a connect call on ClientServerConnection from the chosen server and authentication
 * type and records the outcome in ReturnValue. The second constructor pre-fills the fields from a
 * given operator name and password. Callers read ReturnValue and OperatorName once the dialog is
 * done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Client.ClientCommon;
using LanneDex.NextGen.Client.ClientCommon.Properties;

namespace LanneDex.CrossFire.ClientCommon
{
    /// <summary>
    /// The operator logon dialog: picks a Site Manager and Windows or Basic authentication, connects
    /// with the operator's credentials (the current Windows account when Windows authentication is
    /// chosen with no name). The client's version and licence are checked by the start once the
    /// client components have read the licence.
    /// ReturnValue tells the outcome; the dialog stays open after a failure so the operator can retry.
    /// </summary>
    public class OperatorAuthenticationForm : Form
    {
        /// <summary>
        /// LOGIN_FAILED is set by a failed attempt while the dialog stays open; FORM_EXIT is the
        /// starting value and the one Exit sets.
        /// </summary>
        public enum FormReturnValues
        {
            LOGIN_OK,
            LOGIN_FAILED,
            FORM_EXIT,
        }

        private readonly ComboBox cboServer = new ComboBox();
        private readonly ComboBox cboAuthentication = new ComboBox();
        private readonly TextBox txtUserName = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly TextBox txtDomain = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnExit = new Button();
        private readonly ToolTip toolTip = new ToolTip();

        public OperatorAuthenticationForm(string title)
        {
            // Until a logon is tried, closing the window in any way reports FORM_EXIT; after a
            // failed try it reports LOGIN_FAILED.
            ReturnValue = FormReturnValues.FORM_EXIT;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(330, 200);

            cboServer.DropDownStyle = cboAuthentication.DropDownStyle = ComboBoxStyle.DropDownList;
            var siteManagers = Utility.GetSiteManagersFromSettingsFile();
            if (siteManagers != null)
            {
                foreach (SiteManagerConfigurationInfo siteManager in siteManagers)
                {
                    cboServer.Items.Add(siteManager);
                    // The first entry is selected, then each default entry replaces it, so the
                    // last default wins: with A, then B and C both marked default, C ends up
                    // selected.
                    if (siteManager.Default || cboServer.SelectedIndex < 0)
                        cboServer.SelectedItem = siteManager;
                }
            }
            // Index 0 is Windows and 1 is Basic; LogUserIn and the second constructor depend on
            // this order.
            cboAuthentication.Items.AddRange(new object[] { Resource.WindowsAuthentication, Resource.BasicAuthentication });
            cboAuthentication.SelectedIndex = 0;
            txtPassword.UseSystemPasswordChar = true;
            btnOK.Text = "OK";
            btnExit.Text = "Exit";
            // OK, also pressed by Enter through AcceptButton, closes only on success, so a failed
            // attempt leaves the fields filled for another try.
            btnOK.Click += (s, e) => { LogUserIn(); if (ReturnValue == FormReturnValues.LOGIN_OK) Close(); };
            btnExit.Click += (s, e) => { ReturnValue = FormReturnValues.FORM_EXIT; Close(); };
            AcceptButton = btnOK;

            AddRow(0, "Site Manager", cboServer, Resource.SERVER_TT);
            AddRow(1, "Authentication", cboAuthentication, Resource.CHOOSE_AUTHENTICATION_TYPE_TT);
            AddRow(2, "User Name", txtUserName, Resource.USER_NAME_TT);
            AddRow(3, "Password", txtPassword, Resource.PASSWORD_TT);
            AddRow(4, "Domain", txtDomain, Resource.DOMAIN_TT);
            btnOK.SetBounds(150, 165, 80, 25);
            btnExit.SetBounds(240, 165, 80, 25);
            toolTip.SetToolTip(btnOK, Resource.OK_TT);
            toolTip.SetToolTip(btnExit, Resource.EXIT_TT);
            Controls.Add(btnOK);
            Controls.Add(btnExit);
        }

        /// <summary>Logs on with the given credentials (Basic authentication when no domain is given as "domain\name").</summary>
        public OperatorAuthenticationForm(string operatorName, string password) : this(string.Empty)
        {
            // Example: "DOM\op1" gives domain DOM and user op1 with Windows authentication, while
            // "op1" gives an empty domain and Basic authentication. Only the first backslash
            // splits the name.
            int slash = (operatorName ?? string.Empty).IndexOf('\\');
            txtDomain.Text = slash < 0 ? string.Empty : operatorName.Substring(0, slash);
            txtUserName.Text = slash < 0 ? operatorName : operatorName.Substring(slash + 1);
            txtPassword.Text = password;
            cboAuthentication.SelectedIndex = slash < 0 ? 1 : 0;
        }

        public FormReturnValues ReturnValue { get; private set; }

        /// <summary>The operator that logged on: domain\name as typed, or the Windows account used.</summary>
        public string OperatorName
        {
            get
            {
                // An empty user name means the current Windows account was used, so the name comes
                // from the connection rather than the text boxes.
                if (txtUserName.Text.Length == 0)
                    return ClientServerConnection.Instance.ClientInfo.WindowsPrincipal;
                return txtDomain.Text.Length == 0 ? txtUserName.Text : txtDomain.Text + "\\" + txtUserName.Text;
            }
        }

        /// <summary>Connects with the entered credentials and sets ReturnValue, telling the operator why it failed.</summary>
        public void LogUserIn()
        {
            // Relies on the authentication list order set in the constructor.
            bool basic = cboAuthentication.SelectedIndex == 1;
            bool badCredentials = false;
            bool connected;
            try
            {
                var siteManager = cboServer.SelectedItem as SiteManagerConfigurationInfo;
                // With no site manager selected, uri stays null and the current server is used.
                Uri uri = siteManager == null ? null : Utility.BuildComparableUri(Utility.GetClientEndPoint(), siteManager);
                // Only a server other than the current one goes through ChangeUriAndConnect.
                // Otherwise, Windows authentication with an empty user name connects as the
                // current account without credentials, and every other case passes the typed
                // credentials.
                if (uri != null && !uri.Equals(ClientServerConnection.Instance.CurrentServerUri))
                    connected = basic ? ClientServerConnection.Instance.ChangeUriAndConnect(uri, txtUserName.Text, txtPassword.Text)
                        : ClientServerConnection.Instance.ChangeUriAndConnect(uri, txtDomain.Text, txtUserName.Text, txtPassword.Text, out badCredentials);
                else if (!basic && txtUserName.Text.Length == 0)
                    connected = ClientServerConnection.Instance.ConnectToServer();
                else
                    connected = basic ? ClientServerConnection.Instance.ConnectToServer(txtUserName.Text, txtPassword.Text, out badCredentials)
                        : ClientServerConnection.ConnectToServer(txtDomain.Text, txtUserName.Text, txtPassword.Text, out badCredentials);
            }
            catch (Exception)
            {
                // Any exception from a connect call counts as a failed connection and gets the
                // unable-to-connect message, unless bad credentials were already flagged.
                connected = false;
            }

            if (!connected)
            {
                ReturnValue = FormReturnValues.LOGIN_FAILED;
                if (badCredentials)
                    MessageBox.Show(this, Resource.BADCREDENTIALS_MESSAGE, Resource.BADCREDENTIALS_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show(this, Resource.FAILURE_UNABLE_TO_CONNECT, Resource.FAILURE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ReturnValue = FormReturnValues.LOGIN_OK;
        }

        private void AddRow(int row, string label, Control control, string toolTipText)
        {
            // Each row sits 30 pixels below the previous one, with the label 3 pixels lower than
            // its control; row 4 ends at y 152, above the buttons at y 165.
            Controls.Add(new Label { Text = label, AutoSize = false, Bounds = new Rectangle(10, 13 + row * 30, 100, 20) });
            control.SetBounds(115, 10 + row * 30, 205, 22);
            toolTip.SetToolTip(control, toolTipText);
            Controls.Add(control);
        }
    }
}
