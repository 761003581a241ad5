/*
 * Provides the client-side component for CCTV camera objects. It supplies an edit control and a
 * reduced set of verbs, and adds a send-to-monitor verb whose menu item carries a text box for
 * typing a monitor number. The key-down handler lets through only digits, Enter and Backspace, and
 * the key-press handler acts on Enter by parsing the text. SendToMonitorCommand then goes from the
 * selected camera to its switch and from the switch to its protocol. It fills the protocol's
 * CallUpCamera template with the camera and monitor numbers and persists the switch with that text
 * as its current command. Outcomes are shown to the operator in message boxes.
 */
namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjects;

    /// <summary>
    /// Client side component for CCTV camera objects
    /// </summary>
    [ClientComponent(typeof(CCTVCamera), DefaultVerb = EditExecutor.MenuID, IconResourceName = "CCTVcamera", CategoryLevel = "Video|CCTV", OtherRelatedCategories = "LanneDex.CrossFire.Common.Objects.XFEvent,LanneDex.CrossFire.Common.Objects.TimeSpec,LanneDex.CrossFire.Common.Objects.Group", UseThisComponentImageForCategory = true, NodePermissionExplanationResource = "Priv_CCTVPermissionString")]
    internal class CCTVCameraClientComponent : PlatformClientComponent
    {
        /// <summary>
        /// Trace Switch for this module
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("CCTV camera Switch", "Trace switch for the CCTV camera");

        /// <summary>
        /// Gets as a control, the edit UI for this component type
        /// </summary>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // A new edit control instance is built on every read of this property.
                return new CCTVCameraEditControl();
            }
        }

        /// <summary>
        /// Registers the executors appropriate for this client component
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base set is registered first so that the removals below find their entries and
            // the additions extend that set.
            base.RegisterExecutors();

            // Inherited view and template verbs are dropped by their full type names, so they do
            // not appear for cameras.
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");

            // The key is the executor's full type name, which BuildMenu uses to find the matching
            // menu item.
            Executors.Add(typeof(SentToMonitor).FullName, new SentToMonitor());
            Executors.Add(AdminMonitorExecutor.MenuID, new AdminMonitorExecutor());
        }

        /// <summary>
        /// Builds the list of executors in the menu
        /// </summary>
        /// <param name="menu">The menu</param>
        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
            // This lookup relies on the menu item being keyed by the same full type name that
            // RegisterExecutors used.
            ToolStripMenuItem item = menu.Items[typeof(SentToMonitor).FullName] as ToolStripMenuItem;
            ToolStripTextBox newTextBox = new ToolStripTextBox();
            newTextBox.AcceptsReturn = true;
            // KeyDown filters which keys may reach the box, and KeyPress submits the number when
            // Enter is pressed.
            newTextBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            newTextBox.KeyPress += new KeyPressEventHandler(this.textBox_KeyPress);
            item.DropDownItems.Add(newTextBox);
        }

        /// <summary>
        /// Handles the key down in the drop down text box. 
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The key value is turned into a char so that Enter (13) and Backspace (8) can be
            // matched. Digits are matched by key code on both the top row and the numeric keypad.
            char entry = Convert.ToChar(e.KeyValue);
            if (entry == '\r' || entry == 8 || ((e.KeyCode == Keys.NumPad0) ||
                (e.KeyCode == Keys.NumPad1) ||
                (e.KeyCode == Keys.NumPad2) ||
                (e.KeyCode == Keys.NumPad3) ||
                (e.KeyCode == Keys.NumPad4) ||
                (e.KeyCode == Keys.NumPad5) ||
                (e.KeyCode == Keys.NumPad6) ||
                (e.KeyCode == Keys.NumPad7) ||
                (e.KeyCode == Keys.NumPad8) ||
                (e.KeyCode == Keys.NumPad9) ||
                (e.KeyCode == Keys.D0) ||
                (e.KeyCode == Keys.D1) ||
                (e.KeyCode == Keys.D2) ||
                (e.KeyCode == Keys.D3) ||
                (e.KeyCode == Keys.D4) ||
                (e.KeyCode == Keys.D5) ||
                (e.KeyCode == Keys.D6) ||
                (e.KeyCode == Keys.D7) ||
                (e.KeyCode == Keys.D8) ||
                (e.KeyCode == Keys.D9))) 
            {
                return;
            }

            // Any other key, for example a letter or a minus sign, shows the error box before it
            // is rejected.
            DisplayInvalidCommandError();
            // SuppressKeyPress stops both the KeyPress event and the character for this key, so
            // the box only ever gains digits by typing.
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Handles the key press in the drop down text box
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter submits. Digits and Backspace are simply left to edit the text.
            if (!e.KeyChar.Equals('\r'))
            {
                return;
            }
       
            ToolStripTextBox textBox = sender as ToolStripTextBox;
            if (textBox == null)
            {
                return;
            }

            int monitorId = 0;
            // For example, "12" sends to monitor 12. An empty box, or a number too large for Int32
            // such as "99999999999", fails to parse and shows the error instead.
            if (Int32.TryParse(textBox.Text, out monitorId))
            {
                SendToMonitorCommand(monitorId);
            }
            else
            {
                DisplayInvalidCommandError();
            }

            // The box is cleared and the drop-down closed whether or not the send succeeded.
            textBox.Text = String.Empty;
            (textBox.Owner as ToolStripDropDownMenu).Close();
        }

        /// <summary>
        /// Sends the camera number to the monitor number passed as a parameter
        /// </summary>
        /// <param name="monitorId">The monitor id.</param>
        private void SendToMonitorCommand(int monitorId)
        {
            // Only the first selected data object is used. A failure at any step of the camera,
            // switch, protocol chain is traced at error level and returns without showing the
            // operator any message.
            ICCTVCamera sourceCamera = ClientServerConnection.Instance.FindObject(this.DataObjectKeys[0] as ObjectKey) as ICCTVCamera;
            if (sourceCamera == null)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("Invalid CCTV Camera");
                }

                return;
            }

            // The switch is looked up by type together with the camera's SwitchID.
            ICCTVSwitch switchDevice = ClientServerConnection.Instance.FindObject(typeof(CCTVSwitch), sourceCamera.SwitchID) as ICCTVSwitch;
            if (switchDevice == null)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("Invalid CCTV Switch");
                }

                return;
            }

            // The protocol referenced by the switch holds the command definitions as XML text.
            ICCTVProtocol switchProtocol = ClientServerConnection.Instance.FindObject(switchDevice.Protocol) as ICCTVProtocol;
            if (switchProtocol == null)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("Invalid CCTV Protocol");
                }

                return;
            }

            XmlDocument protocol = new XmlDocument();
            // Each child of the root element is read as a command whose first child names it and
            // whose second child holds the template text.
            protocol.LoadXml(switchProtocol.Commands);
            foreach (XmlNode currentCommandNode in protocol.DocumentElement.ChildNodes)
            {
                // Only the first command named CallUpCamera is used, because of the break below.
                // If none matches, nothing is sent and no message appears.
                if (currentCommandNode.FirstChild.InnerText == "CallUpCamera")
                {
                    // For example, the template "<Camera>:<Monitor>" with camera number 5 and
                    // monitor 12 becomes "5:12".
                    string commandText = currentCommandNode.ChildNodes[1].InnerText.Replace("<Camera>", sourceCamera.CameraNumber.ToString());
                    commandText = commandText.Replace("<Monitor>", monitorId.ToString());

                    // The switch object is changed in place. The command reaches the server only
                    // through the persist call that follows.
                    switchDevice.CurrentCommand = commandText;

                    // The switch is saved on behalf of the currently logged-in operator. A
                    // server-side failure comes back in result.Exception rather than as a thrown
                    // exception.
                    ServerResult result = ClientServerConnection.Instance.PersistObject(switchDevice, ClientComponentsManager.TheCurrentOperator.DataServiceObject);
                    if (result.Exception == null)
                    {
                        DisplaySuccessMessage();
                    }
                    else
                    {
                        DisplayExceptionMessage(result.Exception.Message);
                        if (_trace.TraceError)
                        {
                            System.Diagnostics.Trace.WriteLine(result.Exception.Message);
                        }
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Displays the invalid command error message.
        /// </summary>
        private void DisplayInvalidCommandError()
        {
            // Shared by the key filter and by a failed parse, so it can appear once for each
            // rejected keystroke.
            MessageBox.Show(
                Properties.Resources.CCTVSendToMonitorErrorMsg,
                Properties.Resources.CCTVSendToMonitorErrorMsgTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Displays an exception message from the server
        /// </summary>
        /// <param name="exceptionMessage">The exception message.</param>
        private void DisplayExceptionMessage(string exceptionMessage)
        {
            // The server's exception message is inserted into the resource's format string.
            MessageBox.Show(
                String.Format(CultureInfo.CurrentCulture, Properties.Resources.CCTVSendToMonitorExceptionErrorMsg, exceptionMessage),
                Properties.Resources.CCTVSendToMonitorErrorMsgTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Displays the successful command message
        /// </summary>
        private void DisplaySuccessMessage()
        {
            // All three message boxes share the same title resource. Success is marked by the
            // Asterisk icon, while errors use Hand.
            MessageBox.Show(
                Properties.Resources.CCTVSendToMonitorSuccessfulMsg,
                Properties.Resources.CCTVSendToMonitorErrorMsgTitle,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1);
        }
    }
}
