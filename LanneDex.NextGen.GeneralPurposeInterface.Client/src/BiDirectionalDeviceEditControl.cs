/*
 * Edits a bi-directional device object in a tabbed form and writes the user's changes back to it.
 * The host must set DataObject before the Load event fires, because Load reads _dataObject without
 * a null check. The DataObject setter binds the object to the binding source, picks the vendor,
 * and turns the stored poll command and acknowledgement into display text and character
 * collections through ASCIIDisplay. It also sets the port radio buttons and locks the edit groups
 * while the device is enabled. Load then fills the port fields and builds the trigger grid, or,
 * for a template, removes the status and triggers tabs. The keyboard dialogs replace the character
 * collections, and Saving rebuilds the commands from them, writes the vendor and port type, and
 * cancels the save when a trigger, port or IP check fails.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms.Integration;
using VirtualKeyboard;
namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.NextGen.GeneralPurposeInterface.Objects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Client.Actions;
    using MessageBox = System.Windows.Forms.MessageBox;
    using ASCIIDisplay = LanneDex.NextGen.GeneralPurposeInterface.Objects.ASCIIDisplay;
    using KeyboardType = LanneDex.NextGen.GeneralPurposeInterface.Objects.KeyboardType;
    using MessageFormat = LanneDex.NextGen.GeneralPurposeInterface.Objects.MessageFormat;
    using PortType = LanneDex.NextGen.GeneralPurposeInterface.Objects.PortType;
    using VendorType = LanneDex.NextGen.GeneralPurposeInterface.Objects.VendorType;

    /// <summary>
    /// A class that provides a user interface to the GPI Bi Directional Device.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.UserControl" />
    /// <seealso cref="LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder" />
    /// <seealso cref="LanneDex.CrossFire.Client.Core.IClientComponentControlEvents" />
    /// <seealso cref="LanneDex.CrossFire.Client.Core.ISupportedCommonTabs" />
    public partial class BiDirectionalDeviceEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Reference to the data object that this control edits.
        /// </summary>
        private IBiDirectionalDevice _dataObject;

        /// <summary>
        /// The triggers
        /// </summary>
        private ActionControl _triggers;

        /// <summary>
        /// The trigger property list
        /// </summary>
        private List<string> _triggerPropertyList;

        /// <summary>
        /// The message
        /// </summary>
        ASCIIDisplay _message;

        /// <summary>
        /// The message1
        /// </summary>
        ASCIIDisplay _message1;

        /// <summary>
        /// The kb view
        /// </summary>
        KeyboardView _kbView;

        /// <summary>
        /// The collection
        /// </summary>
        private Collection<string> _collection = new Collection<string>();

        /// <summary>
        /// The collection1
        /// </summary>
        private Collection<string> _collection1 = new Collection<string>();

        /// <summary>
        /// Port number text remembered by the DataObject setter for objects that are not new. The
        /// port-type handlers restore it when the user switches back to the type the object was
        /// saved with. It is never assigned for a new object, but those branches use fixed values
        /// instead.
        /// </summary>
        private string _tempPortInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="BiDirectionalDeviceEditControl"/> class.
        /// </summary>
        public BiDirectionalDeviceEditControl()
        {
            // Builds every child control, its data bindings and its event wiring; the lines below
            // use these controls, so this must come first.
            this.InitializeComponent();

            // In design mode the runtime vendor list and the Load handler are not set up, which
            // leaves the designer's own items in place.
            if (this.DesignMode)
            {
                return;
            }

            //Clean up designer generated values.
            this.VendorcomboBox.Items.Clear();

            // The order of these items is a contract: the DataObject setter and Saving treat the
            // combo index as the integer value of VendorType, so index 0 is Unknown and index 1 is
            // General.
            this.VendorcomboBox.Items.Add(Properties.Resources.Unknown);
            this.VendorcomboBox.Items.Add(Properties.Resources.General);

            // Default selection, which the DataObject setter replaces when the object's vendor
            // value falls inside the item range.
            this.VendorcomboBox.SelectedIndex = 1;

            // Load runs after the host has assigned DataObject, so the handler can read the
            // object's state, port type and status.
            this.Load += this.BiDirectionalDeviceEditControl_Load;
        }

        /// <summary>
        /// Handles the Load event of the BiDirectionalDeviceEditControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void BiDirectionalDeviceEditControl_Load(object sender, EventArgs e)
        {
            // Narrows the designer's range (1 to int.MaxValue) to 1..100. This is set before the
            // stored reconnection period is copied in below, so that value meets this range.
            this.RPnumericUpDown.Minimum = 1;
            this.RPnumericUpDown.Maximum = 100;

            // Templates only get the reduced editor: the status and triggers tabs are removed, and
            // the early return skips the port fields, the trigger grid and the status text.
            if (this._dataObject.Template)
            {
                this.LoadTemplateEditor();
                return;
            }

            // For saved objects the port values are copied directly, on top of the bindings. A new
            // object keeps the defaults written by NetworkPort_CheckedChanged, or the designer
            // defaults for serial.
            if (this._dataObject.State != ObjectState.New)
            {
                this.IPAddresstextBox.Text = this._dataObject.IPAddress;
                this.CommPorttextBox.Text = this._dataObject.PortNumber.ToString();
                this.RPnumericUpDown.Value = this._dataObject.ReconnectionPeriod;
                // Any port type other than Serial is shown as network here, and the IP and
                // reconnection fields are made visible.
                if (this._dataObject.PortType == PortType.Serial)
                {
                    this.SerialPort.Checked = true;
                    this.ShowPortOptionsVisibility(false);
                }
                else
                {
                    this.NetworkPort.Checked = true;
                    this.ShowPortOptionsVisibility(true);
                }
            }

            // The trigger grid must exist before its property list is assigned; OnlineStatus is
            // the only property a trigger can be built on.
            this.LayoutTriggers();
            this._triggerPropertyList = new List<string>();
            this._triggerPropertyList.Add("OnlineStatus");
            this._triggers.ValidProperties = this._triggerPropertyList;

            // The status is read once at load and is not refreshed while the control is open.
            this.textBoxStatus.Text = Convert.ToString(this._dataObject.OnlineStatus);
        }

        /// <summary>
        /// Loads the template editor.
        /// </summary>
        private void LoadTemplateEditor()
        {
            // Removing the pages only takes them out of the tab strip; the page fields still
            // exist, so code that touches their controls keeps working.
            this.tabControlBiDiDevice.TabPages.Remove(this.tabPageStatus);
            this.tabControlBiDiDevice.TabPages.Remove(this.tabPageTriggers);
        }

        /// <summary>
        /// Initializes and controls the control object within the trigger tab
        /// </summary>
        private void LayoutTriggers()
        {
            // Guard so that a second call does not add a second grid to the group box.
            if (this._triggers == null)
            {
                this._triggers = new ActionControl();
                this._triggers.Dock = DockStyle.Fill;
                this._triggers.ActionFilterType = ActionFilterTypes.AllActions;
                this._triggers.EnablePropertyValueColumns = true;
                this._triggers.EnableScheduleColumn = false;
                this._triggers.Resettable = false;
                // Gives the grid the same device object, so the triggers it edits are the items
                // that ValidateTriggers walks in the object's Container.
                this._triggers.DataObject = this.DataObject;
                // Registers the client-side ActivateEvent action type as a constraint on the grid;
                // ValidateTriggers later checks items whose action object is the common-layer
                // ActivateEvent.
                this._triggers.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent), true, null, new object[] { }, false);
                // Dock is Fill, so the grid takes up the whole triggers group box.
                groupBoxTriggers.Controls.Add(this._triggers);
            }
        }

        /// <summary>
        /// Validates the port.
        /// </summary>
        /// <returns>True if port is valid else false</returns>
        private bool ValidatePort()
        {
            // An empty port counts as valid here, because Saving reports an empty port with its
            // own message. This avoids a second error box.
            var isNumeric = true;
            if (this.CommPorttextBox.Text == "")
            {
                return true;
            }

            var portText = this.CommPorttextBox.Text;
            // Each character must satisfy char.IsNumber, which accepts any Unicode numeric
            // character, not only 0-9. For example, "3001" returns true, while "30a1" returns
            // false at 'a'. Signs and spaces fail, and there is no upper bound, so "99999" passes.
            for (var i = 0; i < portText.Length; i++)
            {
                isNumeric = char.IsNumber(portText[i]);
                if (!isNumeric)
                {
                    return isNumeric;
                }
            }

            return isNumeric;
        }

        /// <summary>
        /// Validates the IP address.
        /// </summary>
        /// <returns>True if IP Address is Valid else false</returns>
        private bool ValidateIPAddress()
        {
            // The IP address is only checked for a network port; a serial selection always returns
            // true.
            if (this.NetworkPort.Checked)
            {
                try
                {
                    // The trimmed text is written back into the box. The box is bound to
                    // IPAddress, so the trimmed value is what can reach the object.
                    this.IPAddresstextBox.Text = this.IPAddresstextBox.Text.Trim();
                    if (this.IPAddresstextBox.Text.Length == 0)
                    {
                        MessageBox.Show(Properties.Resources.IPAddressCannotBeEmpty, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // The format check itself is done by IPValidation.VerifyIPAddress; on failure,
                    // as on an empty value, the user sees an error box and the method returns
                    // false.
                    if (!IPValidation.VerifyIPAddress(this.IPAddresstextBox.Text))
                    {
                        MessageBox.Show(Properties.Resources.InvalidIPAddress, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                catch (DataServiceException)
                {
                    // A DataServiceException from the check makes the address invalid without
                    // showing a message.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Networks the port check changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void NetworkPort_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when the button is checked and when it is unchecked. That
            // includes the DataObject setter checking NetworkPort, which runs this handler before
            // Load.
            if (this.NetworkPort.Checked)
            {
                this.ShowPortOptionsVisibility(true);

                // A saved network device gets its remembered port back. A saved serial device
                // switched to network gets "3001", and both keep the object's IP address and
                // reconnection period.
                if (this._dataObject.State != ObjectState.New)
                {
                    if (this._dataObject.PortType == PortType.Network)
                    {
                        this.CommPorttextBox.Text = this._tempPortInfo;
                    }
                    else
                    {
                        this.CommPorttextBox.Text = "3001";
                    }

                    this.IPAddresstextBox.Text = this._dataObject.IPAddress;
                    this.RPnumericUpDown.Value = this._dataObject.ReconnectionPeriod;
                }
                else
                {
                    // A new device starts with port "3001", an empty IP address and a reconnection
                    // period of 3, which lies inside the 1..100 range set at Load.
                    this.CommPorttextBox.Text = "3001";
                    this.IPAddresstextBox.Text = "";
                    this.RPnumericUpDown.Value = 3;
                }
            }
            else
            {
                // Unchecking network only hides the IP and reconnection fields; the serial values
                // are filled by SerialPort_Click.
                this.ShowPortOptionsVisibility(false);
            }
        }

        /// <summary>
        /// Serials the port click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SerialPort_Click(object sender, EventArgs e)
        {
            // Handles Click rather than CheckedChanged, so it runs when the user clicks the radio
            // button and not when the DataObject setter checks it.
            try
            {
                this.ShowPortOptionsVisibility(false);

                // A saved serial device gets its remembered port back; any other case gets "1".
                // Any exception also falls back to "1".
                if (this._dataObject.State != ObjectState.New)
                {
                    if (this._dataObject.PortType == PortType.Serial)
                    {
                        this.CommPorttextBox.Text = this._tempPortInfo;
                    }
                    else
                    {
                        this.CommPorttextBox.Text = "1";
                    }
                }
                else
                {
                    this.CommPorttextBox.Text = "1";
                }
            }
            catch (Exception)
            {
                this.CommPorttextBox.Text = "1";
            }
        }

        /// <summary>
        /// Shows the port options visibility.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        private void ShowPortOptionsVisibility(bool show)
        {
            // Only the IP and reconnection label and input pairs are toggled; the comm port field
            // stays visible for both port types.
            this.IPAddress.Visible = show;
            this.IPAddresstextBox.Visible = show;
            this.ReconnectionPeriod.Visible = show;
            this.RPnumericUpDown.Visible = show;
        }

        /// <summary>
        /// Invokes the VirtualKeyboardView to accept the Poll command string from the user.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // Each click creates a new modal keyboard window seeded with the current display text;
            // _kbView keeps only the most recent one.
            this._kbView = new KeyboardView(KeyboardType.Command, 2000);

            this._kbView.InitializeComponent();
            // The keyboard view is a WPF window opened from a Windows Forms control, and this call
            // lets it receive keyboard input through the Forms message loop.
            ElementHost.EnableModelessKeyboardInterop(this._kbView);
            this._kbView.Message = this.PollCommandtxtBox.Text;
            this._kbView.EnableDynamicActionButtons(false);
            this._kbView.SetFocus();
            this._kbView.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Blocks until the window closes; Saving on the view then tells a confirmed edit from
            // a cancelled one.
            this._kbView.ShowDialog();

            if (this._kbView.Saving)
            {
                // The collection is cleared and refilled so that it holds exactly the dialog's
                // characters. Saving builds PollCommand from this collection, not from the text
                // box.
                this._collection.Clear();
                this.PollCommandtxtBox.Text = this._kbView.Message;
                if (this.PollCommandtxtBox.Text != "")
                {
                    this.Hexbutton1.Enabled = true;
                }
                else
                {
                    this.Hexbutton1.Enabled = false;
                }

                foreach (var character in this._kbView.CharCollection)
                {
                    this._collection.Add(character);
                }
            }
            else
            {
                // On cancel the collection is left unchanged; only the Hex button state is
                // recomputed from the existing text.
                this.PollCommandtxtBox.Text = this.PollCommandtxtBox.Text;
                if (this.PollCommandtxtBox.Text != "")
                {
                    this.Hexbutton1.Enabled = true;
                }
                else
                {
                    this.Hexbutton1.Enabled = false;
                }
            }
        }


        /// <summary>
        /// Invokes the VirualKeyboardView to accept Poll command acknowledgement sting from the user.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void linkLabel2_Click(object sender, EventArgs e)
        {
            // Same flow as linkLabel1_Click, but for the acknowledgement: it uses PCAtxtBox,
            // _collection1 and Hexbutton2, which feed PollCommandAcknowledgement at save.
            this._kbView = new KeyboardView(KeyboardType.Command, 2000);

            this._kbView.InitializeComponent();
            ElementHost.EnableModelessKeyboardInterop(this._kbView);
            this._kbView.Message = this.PCAtxtBox.Text;
            this._kbView.EnableDynamicActionButtons(false);
            this._kbView.SetFocus();
            this._kbView.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this._kbView.ShowDialog();

            if (this._kbView.Saving)
            {
                // Cleared before refilling, so the acknowledgement written at save contains only
                // the characters just confirmed.
                this._collection1.Clear();
                this.PCAtxtBox.Text = this._kbView.Message;
                if (this.PCAtxtBox.Text != "")
                {
                    this.Hexbutton2.Enabled = true;
                }
                else
                {
                    this.Hexbutton2.Enabled = false;
                }


                foreach (var character in this._kbView.CharCollection)
                {
                    this._collection1.Add(character);
                }
            }
            else
            {
                this.PCAtxtBox.Text = this.PCAtxtBox.Text;
                if (this.PCAtxtBox.Text != "")
                {
                    this.Hexbutton2.Enabled = true;
                }
                else
                {
                    this.Hexbutton2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The text box is read-only, so clicking it opens the same keyboard dialog as the link
        /// label.
        /// </summary>
        private void PollCommandtxtBox_Click(object sender, EventArgs e)
        {
            this.linkLabel1_Click(sender, e);
        }

        /// <summary>
        /// Clicking the read-only acknowledgement box opens the acknowledgement dialog.
        /// </summary>
        private void PCAtxtBox_Click(object sender, EventArgs e)
        {
            this.linkLabel2_Click(sender, e);
        }

        /// <summary>
        /// _message is created in the DataObject setter, so before a data object is set the button
        /// does nothing. Afterwards it shows GetASCII of the current poll command characters,
        /// placed into the HexFormat resource text.
        /// </summary>
        private void Hexbutton1_Click(object sender, EventArgs e)
        {
            if (this._message == null)
                return;

            MessageBox.Show(String.Format(Properties.Resources.HexFormat,
                    this._message.GetASCII(this._collection)),
                                          Properties.Resources.HexFormatTitle,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Information,
                                          MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Same as Hexbutton1_Click, for the acknowledgement display and its character collection.
        /// </summary>
        private void Hexbutton2_Click(object sender, EventArgs e)
        {
            if (this._message1 == null)
                return;

            MessageBox.Show(String.Format(Properties.Resources.HexFormat,
                                          this._message1.GetASCII(this._collection1)),
                                          Properties.Resources.HexFormatTitle,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Information,
                                          MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Handles the MouseHover event of the PollCommandtxtBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void PollCommandtxtBox_MouseHover(object sender, EventArgs e)
        {
            // The tooltip is set to the box's current text at hover time, so it always shows the
            // latest command. The cast holds because only this text box's MouseHover is wired
            // here.
            this.BiDirectionalDeviceToolTip.SetToolTip((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox)sender, ((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox)sender).Text);
        }

        /// <summary>
        /// Handles the MouseHover event of the PCAtxtBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void PCAtxtBox_MouseHover(object sender, EventArgs e)
        {
            // Same as the poll command hover, for the acknowledgement box.
            this.BiDirectionalDeviceToolTip.SetToolTip((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox)sender, ((LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox)sender).Text);
        }

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Gets the help name space.
        /// </summary>
        /// <value>The help name space.</value>
        public string HelpNameSpace
        {
            get
            {
                // Utility.GetHelpNameSpace resolves the relative help file path used by the host's
                // help provider.
                return Utility.GetHelpNameSpace("help\\GPI.chm");
            }
        }

        /// <summary>
        /// Gets the help key word.
        /// </summary>
        /// <value>The help key word.</value>
        public string HelpKeyWord
        {
            get
            {
                // The topic inside that help file that the host opens for this editor.
                return "GPI.chm::/GPI_Device_DB.htm";
            }
        }

        /// <summary>
        /// Gets the error provider.
        /// </summary>
        /// <value>The error provider.</value>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                // This and the following getters hand the designer-created error provider, help
                // provider, binding source and tool tip to the host framework.
                return this.BiDirectionalDeviceErrorProvider;
            }
        }

        /// <summary>
        /// Gets the help provider.
        /// </summary>
        /// <value>The help provider.</value>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.BiDirectionalDeviceHelpProvider;
            }
        }

        /// <summary>
        /// Gets the binding source.
        /// </summary>
        /// <value>The binding source.</value>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.BiDirectionalDeviceBindingSource;
            }
        }

        /// <summary>
        /// Gets the tool tip.
        /// </summary>
        /// <value>The tool tip.</value>
        public ToolTip ComponentToolTip
        {
            get
            {
                return this.BiDirectionalDeviceToolTip;
            }
        }

        /// <summary>
        /// Gets the behavior.
        /// </summary>
        /// <value>The behavior.</value>
        public ClientComponentFormBehavior Behavior
        {
            // A new behavior object is built on each read, always with partitions enabled.
            get { return new ClientComponentFormBehavior { PartitionEnabled = true }; }
        }

        /// <summary>
        /// Checks the device's triggers before a save. The device is run by the server, so a trigger
        /// may not activate an event that runs in a controller (a panel event, ControllerID above 0);
        /// the first such trigger gets the error on its row.
        /// </summary>
        private bool ValidateTriggers()
        {
            // Only items that run an ActivateEvent aimed at an XFEvent and are not marked for
            // deletion are checked.
            foreach (IDataServiceObject item in this._dataObject.Container)
            {
                IActionItem actionItem = item as IActionItem;
                LanneDex.CrossFire.Common.Actions.ActivateEvent activateEvent = actionItem?.ActionObject as LanneDex.CrossFire.Common.Actions.ActivateEvent;
                if (activateEvent == null || item.MarkForDeletion || activateEvent.TargetType != "LanneDex.CrossFire.Common.Objects.XFEvent")
                {
                    continue;
                }

                // The row's old error is cleared first, so a trigger fixed since the last save
                // attempt loses its mark.
                this._triggers.SetErrorInGrid(actionItem, string.Empty);
                // The target event is looked up through the client-server connection by type name
                // and ID. If no event is found, the row is accepted.
                IXFEvent target = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                    new LanneDex.CrossFire.Common.Core.ObjectKey(activateEvent.TargetType, new object[] { activateEvent.TargetId }), false) as IXFEvent;
                if (target != null && target.ControllerID > 0)
                {
                    this._triggers.SetErrorInGrid(actionItem, Properties.Resources.PanelEventTrigger);
                    // Returns at the first failing row; later rows are neither checked nor cleared
                    // on this pass.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>The data object.</value>
        public IDataServiceObject DataObject
        {
            get
            {
                return this._dataObject;
            }

            set
            {
                // The value must be an IBiDirectionalDevice: the `as` cast yields null otherwise,
                // and the vendor check below dereferences _dataObject without a guard.
                this._dataObject = value as IBiDirectionalDevice;
                // Drives the bound controls: journal checkbox, poll period, port number, IP
                // address, reconnection period and the protocol text boxes.
                this.BiDirectionalDeviceBindingSource.DataSource = value;
                if (this._dataObject != null)
                {
                    (value as IBiDirectionalDevice).FolderID = this._dataObject.FolderID;
                }

                // The vendor enum's integer value is used as the combo index only when it is
                // within 0..Count-1. With two items, value 0 selects Unknown, while a value of 5
                // keeps the current selection (General by default).
                if ((int)this._dataObject.Vendor >= 0 && (int)this._dataObject.Vendor < this.VendorcomboBox.Items.Count)
                {
                    this.VendorcomboBox.SelectedIndex = (int)this._dataObject.Vendor;
                }

                // The stored command is loaded into a display helper. Its display string fills the
                // read-only box, and GetCollection turns the same command into the character list
                // that Saving passes back to MessageFormat.FormatMessage.
                this._message = new ASCIIDisplay(KeyboardType.Command);
                this._message.Add(this._dataObject.PollCommand);
                this.PollCommandtxtBox.Text = this._message.GetDisplayString();
                // Replaces the empty collection created at field initialisation; an untouched
                // command is rebuilt at save from this collection.
                this._collection = this._message.GetCollection(this._dataObject.PollCommand);

                // The Hex button is enabled only when there is display text to show.
                if (this.PollCommandtxtBox.Text != "")
                {
                    this.Hexbutton1.Enabled = true;
                }
                else
                {
                    this.Hexbutton1.Enabled = false;
                }


                // Same conversion for the acknowledgement, feeding PCAtxtBox, _collection1 and
                // Hexbutton2.
                this._message1 = new ASCIIDisplay(KeyboardType.Command);
                this._message1.Add(this._dataObject.PollCommandAcknowledgement);
                this.PCAtxtBox.Text = this._message1.GetDisplayString();
                this._collection1 = this._message1.GetCollection(this._dataObject.PollCommandAcknowledgement);

                if (this.PCAtxtBox.Text != "")
                {
                    this.Hexbutton2.Enabled = true;
                }
                else
                {
                    this.Hexbutton2.Enabled = false;
                }

                // Remembered so that the port-type handlers can restore the saved port after the
                // user switches types.
                if (this._dataObject.State != ObjectState.New)
                {
                    this._tempPortInfo = this._dataObject.PortNumber.ToString();
                }

                // Checking NetworkPort runs NetworkPort_CheckedChanged and fills the port fields.
                // Checking SerialPort does not run SerialPort_Click, and other port types leave
                // the designer's serial default.
                if (this._dataObject.PortType == PortType.Network)
                {
                    this.NetworkPort.Checked = true;
                }
                else if (this._dataObject.PortType == PortType.Serial)
                {
                    this.SerialPort.Checked = true;
                }

                // While the device is enabled, its device, port, port-type and protocol settings
                // are locked. The triggers and status tabs stay usable.
                if (this._dataObject.Enabled)
                {
                    this.DeviceInfogroupBox.Enabled = false;
                    this.PortOptionsgroupBox.Enabled = false;
                    this.PortTypegroupBox.Enabled = false;
                    this.groupBoxCommProtocol.Enabled = false;
                }
                else
                {
                    this.DeviceInfogroupBox.Enabled = true;
                    this.PortOptionsgroupBox.Enabled = true;
                    this.PortTypegroupBox.Enabled = true;
                    this.groupBoxCommProtocol.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Called when [saved].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
            //Do nothing
        }

        /// <summary>
        /// Called when [saving].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // The combo index becomes the vendor value: index 0 gives the enum value 0 and index 1
            // gives 1. Enum.ToObject does not check that the value is defined.
            this._dataObject.Vendor = (VendorType)Enum.ToObject(typeof(VendorType), this.VendorcomboBox.SelectedIndex);

            // The commands are rebuilt from the character collections and display helpers, not
            // from the text boxes, which only show the display form.
            this._dataObject.PollCommand = MessageFormat.FormatMessage(this._collection, this._message);
            this._dataObject.PollCommandAcknowledgement = MessageFormat.FormatMessage(this._collection1, this._message1);

            // Only the Checked and Unchecked states are written; Indeterminate leaves the bound
            // value as it is.
            if (this.JournalMessagechkBox.CheckState == CheckState.Checked)
            {
                this._dataObject.JournalUnknownMessage = true;
            }
            else if (this.JournalMessagechkBox.CheckState == CheckState.Unchecked)
            {
                this._dataObject.JournalUnknownMessage = false;
            }

            // The radio buttons decide the port type: anything other than serial is saved as
            // network.
            this._dataObject.PortType = this.SerialPort.Checked ? PortType.Serial : PortType.Network;

            // A serial device keeps no IP address and gets a reconnection period of 3. These
            // writes happen before the checks below, so they stay on the object even when the save
            // is cancelled.
            if (this.SerialPort.Checked)
            {
                this._dataObject.IPAddress = "";
                this._dataObject.ReconnectionPeriod = 3;
            }

            try
            {
                // Triggers are checked first; a failure shows the triggers tab, cancels the save
                // and skips the port checks.
                if (!this.ValidateTriggers())
                {
                    this.tabControlBiDiDevice.SelectedTab = this.tabPageTriggers;
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // An empty port cancels the save but does not return. The later checks still run,
                // although ValidatePort accepts an empty port, so no second port message appears.
                if (this.CommPorttextBox.Text == "")
                {
                    this.tabControlBiDiDevice.SelectedTab = this.tabPagePort;
                    MessageBox.Show(Properties.Resources.Empty, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    args.CancelArgs.Cancel = true;
                }

                // A port with any non-numeric character cancels the save with its own message.
                if (!this.ValidatePort())
                {
                    this.tabControlBiDiDevice.SelectedTab = this.tabPagePort;
                    MessageBox.Show(Properties.Resources.ValidNumber, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    args.CancelArgs.Cancel = true;
                }

                // ValidateIPAddress shows its own error box, so this branch only switches tabs and
                // cancels.
                if (!this.ValidateIPAddress())
                {
                    this.tabControlBiDiDevice.SelectedTab = this.tabPagePort;
                    args.CancelArgs.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // An exception from any check is shown as a plain message box; Cancel keeps
                // whatever the checks set before the exception.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Called when [canceled].
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void Canceled(object sender, EventArgs args)
        {
            //Do nothing
        }

        #endregion

        #region ISupportedCommonTabs Members

        /// <summary>
        /// Gets the common tabs.
        /// </summary>
        /// <value>The common tabs.</value>
        ICommonTab[] ISupportedCommonTabs.CommonTabs
        {
            get
            {
                // A new array is built on each read, with one state images page as the only common
                // tab.
                return new ICommonTab[]
                {
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.StateImagesPage()
                };
            }
        }

        /// <summary>
        /// Gets the access rights tab control.
        /// </summary>
        /// <value>The crossfire control tab control.</value>
        TabControl ISupportedCommonTabs.CrossfireControlTabControl
        {
            get
            {
                // The host receives this control's own tab control, so it can add common tabs
                // alongside the device tabs.
                return this.tabControlBiDiDevice;
            }
        }

        #endregion

        #region Component Designer Generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which holds the binding source, error provider
            // and tool tip created with it, before base disposal.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BiDirectionalDeviceEditControl));
            this.tabControlBiDiDevice = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.DeviceInfogroupBox = new System.Windows.Forms.GroupBox();
            this.Hexbutton2 = new System.Windows.Forms.Button();
            this.Hexbutton1 = new System.Windows.Forms.Button();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.JournalMessagechkBox = new System.Windows.Forms.CheckBox();
            this.BiDirectionalDeviceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.VendorcomboBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.PCAtxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.PollCommandtxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.PollPeriodtxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelPCA = new System.Windows.Forms.Label();
            this.labelPollCommand = new System.Windows.Forms.Label();
            this.labelPollPeriod = new System.Windows.Forms.Label();
            this.labelVendor = new System.Windows.Forms.Label();
            this.tabPagePort = new System.Windows.Forms.TabPage();
            this.PortOptionsgroupBox = new System.Windows.Forms.GroupBox();
            this.ReconnectionPeriod = new System.Windows.Forms.Label();
            this.IPAddress = new System.Windows.Forms.Label();
            this.RPnumericUpDown = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown();
            this.IPAddresstextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.CommPort = new System.Windows.Forms.Label();
            this.CommPorttextBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.PortTypegroupBox = new System.Windows.Forms.GroupBox();
            this.NetworkPort = new System.Windows.Forms.RadioButton();
            this.SerialPort = new System.Windows.Forms.RadioButton();
            this.tabPageCommunicationProtocol = new System.Windows.Forms.TabPage();
            this.groupBoxCommProtocol = new System.Windows.Forms.GroupBox();
            this.MBStxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.MRTtxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.TrailerCharactertxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.HeadercharactertxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.CommFailtxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.TimeOuttxtBox = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labeltimeoutdelaytime = new System.Windows.Forms.Label();
            this.labelMBS = new System.Windows.Forms.Label();
            this.labelCommFailDelayTime = new System.Windows.Forms.Label();
            this.labelMRT = new System.Windows.Forms.Label();
            this.labelHeaderCharacter = new System.Windows.Forms.Label();
            this.labelTrailerCharacter = new System.Windows.Forms.Label();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.Status = new System.Windows.Forms.GroupBox();
            this.textBoxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.BiDirectionalDeviceErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.BiDirectionalDeviceHelpProvider = new System.Windows.Forms.HelpProvider();
            this.BiDirectionalDeviceToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlBiDiDevice.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.DeviceInfogroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BiDirectionalDeviceBindingSource)).BeginInit();
            this.tabPagePort.SuspendLayout();
            this.PortOptionsgroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RPnumericUpDown)).BeginInit();
            this.PortTypegroupBox.SuspendLayout();
            this.tabPageCommunicationProtocol.SuspendLayout();
            this.groupBoxCommProtocol.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BiDirectionalDeviceErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlBiDiDevice
            // 
            this.tabControlBiDiDevice.Controls.Add(this.tabPageGeneral);
            this.tabControlBiDiDevice.Controls.Add(this.tabPagePort);
            this.tabControlBiDiDevice.Controls.Add(this.tabPageCommunicationProtocol);
            this.tabControlBiDiDevice.Controls.Add(this.tabPageTriggers);
            this.tabControlBiDiDevice.Controls.Add(this.tabPageStatus);
            resources.ApplyResources(this.tabControlBiDiDevice, "tabControlBiDiDevice");
            this.tabControlBiDiDevice.Name = "tabControlBiDiDevice";
            this.tabControlBiDiDevice.SelectedIndex = 0;
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.tabControlBiDiDevice, ((bool)(resources.GetObject("tabControlBiDiDevice.ShowHelp"))));
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.DeviceInfogroupBox);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // DeviceInfogroupBox
            // 
            this.DeviceInfogroupBox.Controls.Add(this.Hexbutton2);
            this.DeviceInfogroupBox.Controls.Add(this.Hexbutton1);
            this.DeviceInfogroupBox.Controls.Add(this.linkLabel2);
            this.DeviceInfogroupBox.Controls.Add(this.linkLabel1);
            this.DeviceInfogroupBox.Controls.Add(this.JournalMessagechkBox);
            this.DeviceInfogroupBox.Controls.Add(this.VendorcomboBox);
            this.DeviceInfogroupBox.Controls.Add(this.PCAtxtBox);
            this.DeviceInfogroupBox.Controls.Add(this.PollCommandtxtBox);
            this.DeviceInfogroupBox.Controls.Add(this.PollPeriodtxtBox);
            this.DeviceInfogroupBox.Controls.Add(this.labelPCA);
            this.DeviceInfogroupBox.Controls.Add(this.labelPollCommand);
            this.DeviceInfogroupBox.Controls.Add(this.labelPollPeriod);
            this.DeviceInfogroupBox.Controls.Add(this.labelVendor);
            resources.ApplyResources(this.DeviceInfogroupBox, "DeviceInfogroupBox");
            this.DeviceInfogroupBox.Name = "DeviceInfogroupBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.DeviceInfogroupBox, ((bool)(resources.GetObject("DeviceInfogroupBox.ShowHelp"))));
            this.DeviceInfogroupBox.TabStop = false;
            // 
            // Hexbutton2
            // 
            resources.ApplyResources(this.Hexbutton2, "Hexbutton2");
            this.Hexbutton2.Name = "Hexbutton2";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.Hexbutton2, ((bool)(resources.GetObject("Hexbutton2.ShowHelp"))));
            this.BiDirectionalDeviceToolTip.SetToolTip(this.Hexbutton2, resources.GetString("Hexbutton2.ToolTip"));
            this.Hexbutton2.UseVisualStyleBackColor = true;
            this.Hexbutton2.Click += new System.EventHandler(this.Hexbutton2_Click);
            // 
            // Hexbutton1
            // 
            resources.ApplyResources(this.Hexbutton1, "Hexbutton1");
            this.Hexbutton1.Name = "Hexbutton1";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.Hexbutton1, ((bool)(resources.GetObject("Hexbutton1.ShowHelp"))));
            this.BiDirectionalDeviceToolTip.SetToolTip(this.Hexbutton1, resources.GetString("Hexbutton1.ToolTip"));
            this.Hexbutton1.UseVisualStyleBackColor = true;
            this.Hexbutton1.Click += new System.EventHandler(this.Hexbutton1_Click);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel2.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.Name = "linkLabel2";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.linkLabel2, ((bool)(resources.GetObject("linkLabel2.ShowHelp"))));
            this.BiDirectionalDeviceToolTip.SetToolTip(this.linkLabel2, resources.GetString("linkLabel2.ToolTip"));
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkLabel1.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.linkLabel1, ((bool)(resources.GetObject("linkLabel1.ShowHelp"))));
            this.BiDirectionalDeviceToolTip.SetToolTip(this.linkLabel1, resources.GetString("linkLabel1.ToolTip"));
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // JournalMessagechkBox
            // 
            this.JournalMessagechkBox.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.BiDirectionalDeviceBindingSource, "JournalUnknownMessage", true));
            resources.ApplyResources(this.JournalMessagechkBox, "JournalMessagechkBox");
            this.JournalMessagechkBox.Name = "JournalMessagechkBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.JournalMessagechkBox, ((bool)(resources.GetObject("JournalMessagechkBox.ShowHelp"))));
            this.BiDirectionalDeviceToolTip.SetToolTip(this.JournalMessagechkBox, resources.GetString("JournalMessagechkBox.ToolTip"));
            this.JournalMessagechkBox.UseVisualStyleBackColor = true;
            // 
            // BiDirectionalDeviceBindingSource
            // 
            this.BiDirectionalDeviceBindingSource.DataSource = typeof(LanneDex.NextGen.GeneralPurposeInterface.Objects.BiDirectionalDevice);
            // 
            // VendorcomboBox
            // 
            this.VendorcomboBox.AutoSetDropDownWidth = true;
            this.VendorcomboBox.DeferLoadofEnumeratedTypes = false;
            this.VendorcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VendorcomboBox.FormattingEnabled = true;
            resources.ApplyResources(this.VendorcomboBox, "VendorcomboBox");
            this.VendorcomboBox.Name = "VendorcomboBox";
            this.VendorcomboBox.ProgressiveType = false;
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.VendorcomboBox, ((bool)(resources.GetObject("VendorcomboBox.ShowHelp"))));
            // 
            // PCAtxtBox
            // 
            this.PCAtxtBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PCAtxtBox, "PCAtxtBox");
            this.PCAtxtBox.Name = "PCAtxtBox";
            this.PCAtxtBox.ReadOnly = true;
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.PCAtxtBox, ((bool)(resources.GetObject("PCAtxtBox.ShowHelp"))));
            this.PCAtxtBox.TabStop = false;
            this.PCAtxtBox.MouseHover += new System.EventHandler(this.PCAtxtBox_MouseHover);
            this.PCAtxtBox.Click += new System.EventHandler(this.PCAtxtBox_Click);
            // 
            // PollCommandtxtBox
            // 
            this.PollCommandtxtBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PollCommandtxtBox, "PollCommandtxtBox");
            this.PollCommandtxtBox.Name = "PollCommandtxtBox";
            this.PollCommandtxtBox.ReadOnly = true;
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.PollCommandtxtBox, ((bool)(resources.GetObject("PollCommandtxtBox.ShowHelp"))));
            this.PollCommandtxtBox.TabStop = false;
            this.PollCommandtxtBox.MouseHover += new System.EventHandler(this.PollCommandtxtBox_MouseHover);
            this.PollCommandtxtBox.Click += new System.EventHandler(this.PollCommandtxtBox_Click);
            // 
            // PollPeriodtxtBox
            // 
            this.PollPeriodtxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "DevicePollPeriod", true));
            resources.ApplyResources(this.PollPeriodtxtBox, "PollPeriodtxtBox");
            this.PollPeriodtxtBox.Name = "PollPeriodtxtBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.PollPeriodtxtBox, ((bool)(resources.GetObject("PollPeriodtxtBox.ShowHelp"))));
            // 
            // labelPCA
            // 
            resources.ApplyResources(this.labelPCA, "labelPCA");
            this.labelPCA.Name = "labelPCA";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelPCA, ((bool)(resources.GetObject("labelPCA.ShowHelp"))));
            // 
            // labelPollCommand
            // 
            resources.ApplyResources(this.labelPollCommand, "labelPollCommand");
            this.labelPollCommand.Name = "labelPollCommand";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelPollCommand, ((bool)(resources.GetObject("labelPollCommand.ShowHelp"))));
            // 
            // labelPollPeriod
            // 
            resources.ApplyResources(this.labelPollPeriod, "labelPollPeriod");
            this.labelPollPeriod.Name = "labelPollPeriod";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelPollPeriod, ((bool)(resources.GetObject("labelPollPeriod.ShowHelp"))));
            // 
            // labelVendor
            // 
            resources.ApplyResources(this.labelVendor, "labelVendor");
            this.labelVendor.Name = "labelVendor";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelVendor, ((bool)(resources.GetObject("labelVendor.ShowHelp"))));
            // 
            // tabPagePort
            // 
            this.tabPagePort.Controls.Add(this.PortOptionsgroupBox);
            this.tabPagePort.Controls.Add(this.PortTypegroupBox);
            resources.ApplyResources(this.tabPagePort, "tabPagePort");
            this.tabPagePort.Name = "tabPagePort";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.tabPagePort, ((bool)(resources.GetObject("tabPagePort.ShowHelp"))));
            this.tabPagePort.UseVisualStyleBackColor = true;
            // 
            // PortOptionsgroupBox
            // 
            this.PortOptionsgroupBox.Controls.Add(this.ReconnectionPeriod);
            this.PortOptionsgroupBox.Controls.Add(this.IPAddress);
            this.PortOptionsgroupBox.Controls.Add(this.RPnumericUpDown);
            this.PortOptionsgroupBox.Controls.Add(this.IPAddresstextBox);
            this.PortOptionsgroupBox.Controls.Add(this.CommPort);
            this.PortOptionsgroupBox.Controls.Add(this.CommPorttextBox);
            resources.ApplyResources(this.PortOptionsgroupBox, "PortOptionsgroupBox");
            this.PortOptionsgroupBox.Name = "PortOptionsgroupBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.PortOptionsgroupBox, ((bool)(resources.GetObject("PortOptionsgroupBox.ShowHelp"))));
            this.PortOptionsgroupBox.TabStop = false;
            // 
            // ReconnectionPeriod
            // 
            resources.ApplyResources(this.ReconnectionPeriod, "ReconnectionPeriod");
            this.ReconnectionPeriod.Name = "ReconnectionPeriod";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.ReconnectionPeriod, ((bool)(resources.GetObject("ReconnectionPeriod.ShowHelp"))));
            // 
            // IPAddress
            // 
            resources.ApplyResources(this.IPAddress, "IPAddress");
            this.IPAddress.Name = "IPAddress";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.IPAddress, ((bool)(resources.GetObject("IPAddress.ShowHelp"))));
            // 
            // RPnumericUpDown
            // 
            this.RPnumericUpDown.ControlChanged = true;
            this.RPnumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.BiDirectionalDeviceBindingSource, "ReconnectionPeriod", true));
            this.RPnumericUpDown.EnableCancel = true;
            resources.ApplyResources(this.RPnumericUpDown, "RPnumericUpDown");
            this.RPnumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.RPnumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.RPnumericUpDown.Name = "RPnumericUpDown";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.RPnumericUpDown, ((bool)(resources.GetObject("RPnumericUpDown.ShowHelp"))));
            this.RPnumericUpDown.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // IPAddresstextBox
            // 
            this.IPAddresstextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "IPAddress", true));
            resources.ApplyResources(this.IPAddresstextBox, "IPAddresstextBox");
            this.IPAddresstextBox.Name = "IPAddresstextBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.IPAddresstextBox, ((bool)(resources.GetObject("IPAddresstextBox.ShowHelp"))));
            // 
            // CommPort
            // 
            resources.ApplyResources(this.CommPort, "CommPort");
            this.CommPort.Name = "CommPort";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.CommPort, ((bool)(resources.GetObject("CommPort.ShowHelp"))));
            // 
            // CommPorttextBox
            // 
            this.CommPorttextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "PortNumber", true));
            resources.ApplyResources(this.CommPorttextBox, "CommPorttextBox");
            this.CommPorttextBox.Name = "CommPorttextBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.CommPorttextBox, ((bool)(resources.GetObject("CommPorttextBox.ShowHelp"))));
            // 
            // PortTypegroupBox
            // 
            this.PortTypegroupBox.Controls.Add(this.NetworkPort);
            this.PortTypegroupBox.Controls.Add(this.SerialPort);
            resources.ApplyResources(this.PortTypegroupBox, "PortTypegroupBox");
            this.PortTypegroupBox.Name = "PortTypegroupBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.PortTypegroupBox, ((bool)(resources.GetObject("PortTypegroupBox.ShowHelp"))));
            this.PortTypegroupBox.TabStop = false;
            // 
            // NetworkPort
            // 
            resources.ApplyResources(this.NetworkPort, "NetworkPort");
            this.NetworkPort.Name = "NetworkPort";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.NetworkPort, ((bool)(resources.GetObject("NetworkPort.ShowHelp"))));
            this.NetworkPort.UseVisualStyleBackColor = true;
            this.NetworkPort.CheckedChanged += new System.EventHandler(this.NetworkPort_CheckedChanged);
            // 
            // SerialPort
            // 
            resources.ApplyResources(this.SerialPort, "SerialPort");
            this.SerialPort.Checked = true;
            this.SerialPort.Name = "SerialPort";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.SerialPort, ((bool)(resources.GetObject("SerialPort.ShowHelp"))));
            this.SerialPort.TabStop = true;
            this.SerialPort.UseVisualStyleBackColor = true;
            this.SerialPort.Click += new System.EventHandler(this.SerialPort_Click);
            // 
            // tabPageCommunicationProtocol
            // 
            this.tabPageCommunicationProtocol.Controls.Add(this.groupBoxCommProtocol);
            resources.ApplyResources(this.tabPageCommunicationProtocol, "tabPageCommunicationProtocol");
            this.tabPageCommunicationProtocol.Name = "tabPageCommunicationProtocol";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.tabPageCommunicationProtocol, ((bool)(resources.GetObject("tabPageCommunicationProtocol.ShowHelp"))));
            this.tabPageCommunicationProtocol.UseVisualStyleBackColor = true;
            // 
            // groupBoxCommProtocol
            // 
            this.groupBoxCommProtocol.Controls.Add(this.MBStxtBox);
            this.groupBoxCommProtocol.Controls.Add(this.MRTtxtBox);
            this.groupBoxCommProtocol.Controls.Add(this.TrailerCharactertxtBox);
            this.groupBoxCommProtocol.Controls.Add(this.HeadercharactertxtBox);
            this.groupBoxCommProtocol.Controls.Add(this.CommFailtxtBox);
            this.groupBoxCommProtocol.Controls.Add(this.TimeOuttxtBox);
            this.groupBoxCommProtocol.Controls.Add(this.labeltimeoutdelaytime);
            this.groupBoxCommProtocol.Controls.Add(this.labelMBS);
            this.groupBoxCommProtocol.Controls.Add(this.labelCommFailDelayTime);
            this.groupBoxCommProtocol.Controls.Add(this.labelMRT);
            this.groupBoxCommProtocol.Controls.Add(this.labelHeaderCharacter);
            this.groupBoxCommProtocol.Controls.Add(this.labelTrailerCharacter);
            resources.ApplyResources(this.groupBoxCommProtocol, "groupBoxCommProtocol");
            this.groupBoxCommProtocol.Name = "groupBoxCommProtocol";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.groupBoxCommProtocol, ((bool)(resources.GetObject("groupBoxCommProtocol.ShowHelp"))));
            this.groupBoxCommProtocol.TabStop = false;
            // 
            // MBStxtBox
            // 
            this.MBStxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "MessageBufferSize", true));
            this.MBStxtBox.EnableCancel = true;
            resources.ApplyResources(this.MBStxtBox, "MBStxtBox");
            this.MBStxtBox.Name = "MBStxtBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.MBStxtBox, ((bool)(resources.GetObject("MBStxtBox.ShowHelp"))));
            // 
            // MRTtxtBox
            // 
            this.MRTtxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "SendRetryTime", true));
            resources.ApplyResources(this.MRTtxtBox, "MRTtxtBox");
            this.MRTtxtBox.Name = "MRTtxtBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.MRTtxtBox, ((bool)(resources.GetObject("MRTtxtBox.ShowHelp"))));
            // 
            // TrailerCharactertxtBox
            // 
            this.TrailerCharactertxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "TrailerCharacter", true));
            resources.ApplyResources(this.TrailerCharactertxtBox, "TrailerCharactertxtBox");
            this.TrailerCharactertxtBox.Name = "TrailerCharactertxtBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.TrailerCharactertxtBox, ((bool)(resources.GetObject("TrailerCharactertxtBox.ShowHelp"))));
            // 
            // HeadercharactertxtBox
            // 
            this.HeadercharactertxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "HeaderCharacter", true));
            resources.ApplyResources(this.HeadercharactertxtBox, "HeadercharactertxtBox");
            this.HeadercharactertxtBox.Name = "HeadercharactertxtBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.HeadercharactertxtBox, ((bool)(resources.GetObject("HeadercharactertxtBox.ShowHelp"))));
            // 
            // CommFailtxtBox
            // 
            this.CommFailtxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "CommFailureDelayTime", true));
            resources.ApplyResources(this.CommFailtxtBox, "CommFailtxtBox");
            this.CommFailtxtBox.Name = "CommFailtxtBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.CommFailtxtBox, ((bool)(resources.GetObject("CommFailtxtBox.ShowHelp"))));
            // 
            // TimeOuttxtBox
            // 
            this.TimeOuttxtBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.BiDirectionalDeviceBindingSource, "TimeOutDelayTime", true));
            resources.ApplyResources(this.TimeOuttxtBox, "TimeOuttxtBox");
            this.TimeOuttxtBox.Name = "TimeOuttxtBox";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.TimeOuttxtBox, ((bool)(resources.GetObject("TimeOuttxtBox.ShowHelp"))));
            // 
            // labeltimeoutdelaytime
            // 
            resources.ApplyResources(this.labeltimeoutdelaytime, "labeltimeoutdelaytime");
            this.labeltimeoutdelaytime.Name = "labeltimeoutdelaytime";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labeltimeoutdelaytime, ((bool)(resources.GetObject("labeltimeoutdelaytime.ShowHelp"))));
            // 
            // labelMBS
            // 
            resources.ApplyResources(this.labelMBS, "labelMBS");
            this.labelMBS.Name = "labelMBS";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelMBS, ((bool)(resources.GetObject("labelMBS.ShowHelp"))));
            // 
            // labelCommFailDelayTime
            // 
            resources.ApplyResources(this.labelCommFailDelayTime, "labelCommFailDelayTime");
            this.labelCommFailDelayTime.Name = "labelCommFailDelayTime";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelCommFailDelayTime, ((bool)(resources.GetObject("labelCommFailDelayTime.ShowHelp"))));
            // 
            // labelMRT
            // 
            resources.ApplyResources(this.labelMRT, "labelMRT");
            this.labelMRT.Name = "labelMRT";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelMRT, ((bool)(resources.GetObject("labelMRT.ShowHelp"))));
            // 
            // labelHeaderCharacter
            // 
            resources.ApplyResources(this.labelHeaderCharacter, "labelHeaderCharacter");
            this.labelHeaderCharacter.Name = "labelHeaderCharacter";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelHeaderCharacter, ((bool)(resources.GetObject("labelHeaderCharacter.ShowHelp"))));
            // 
            // labelTrailerCharacter
            // 
            resources.ApplyResources(this.labelTrailerCharacter, "labelTrailerCharacter");
            this.labelTrailerCharacter.Name = "labelTrailerCharacter";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelTrailerCharacter, ((bool)(resources.GetObject("labelTrailerCharacter.ShowHelp"))));
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.tabPageTriggers, ((bool)(resources.GetObject("tabPageTriggers.ShowHelp"))));
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            this.groupBoxTriggers.ExtValue = 0;
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.Status);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // Status
            // 
            this.Status.Controls.Add(this.textBoxStatus);
            this.Status.Controls.Add(this.labelStatus);
            resources.ApplyResources(this.Status, "Status");
            this.Status.Name = "Status";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.Status, ((bool)(resources.GetObject("Status.ShowHelp"))));
            this.Status.TabStop = false;
            // 
            // textBoxStatus
            // 
            resources.ApplyResources(this.textBoxStatus, "textBoxStatus");
            this.textBoxStatus.Name = "textBoxStatus";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.textBoxStatus, ((bool)(resources.GetObject("textBoxStatus.ShowHelp"))));
            // 
            // labelStatus
            // 
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this.labelStatus, ((bool)(resources.GetObject("labelStatus.ShowHelp"))));
            // 
            // BiDirectionalDeviceErrorProvider
            // 
            this.BiDirectionalDeviceErrorProvider.ContainerControl = this;
            // 
            // BiDirectionalDeviceToolTip
            // 
            this.BiDirectionalDeviceToolTip.AutoPopDelay = 60000;
            this.BiDirectionalDeviceToolTip.InitialDelay = 500;
            this.BiDirectionalDeviceToolTip.IsBalloon = true;
            this.BiDirectionalDeviceToolTip.ReshowDelay = 100;
            // 
            // BiDirectionalDeviceEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlBiDiDevice);
            this.Name = "BiDirectionalDeviceEditControl";
            this.BiDirectionalDeviceHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tabControlBiDiDevice.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.DeviceInfogroupBox.ResumeLayout(false);
            this.DeviceInfogroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BiDirectionalDeviceBindingSource)).EndInit();
            this.tabPagePort.ResumeLayout(false);
            this.PortOptionsgroupBox.ResumeLayout(false);
            this.PortOptionsgroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RPnumericUpDown)).EndInit();
            this.PortTypegroupBox.ResumeLayout(false);
            this.tabPageCommunicationProtocol.ResumeLayout(false);
            this.groupBoxCommProtocol.ResumeLayout(false);
            this.groupBoxCommProtocol.PerformLayout();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.Status.ResumeLayout(false);
            this.Status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BiDirectionalDeviceErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container that InitializeComponent passes to the components it creates, so Dispose can
        /// release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControlBiDiDevice;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private System.Windows.Forms.TabPage tabPageStatus;
        private System.Windows.Forms.TabPage tabPageCommunicationProtocol;
        private System.Windows.Forms.GroupBox DeviceInfogroupBox;
        private System.Windows.Forms.Label labelVendor;
        private System.Windows.Forms.Label labelPCA;
        private System.Windows.Forms.Label labelPollCommand;
        private System.Windows.Forms.Label labelPollPeriod;
        private System.Windows.Forms.Label labeltimeoutdelaytime;
        private System.Windows.Forms.Label labelMRT;
        private System.Windows.Forms.Label labelTrailerCharacter;
        private System.Windows.Forms.Label labelHeaderCharacter;
        private System.Windows.Forms.Label labelCommFailDelayTime;
        private System.Windows.Forms.Label labelMBS;
        private System.Windows.Forms.GroupBox Status;
        private System.Windows.Forms.GroupBox groupBoxCommProtocol;
        private System.Windows.Forms.Label labelStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
        /// <summary>
        /// The designer gives this source the BiDirectionalDevice type for design-time binding; the
        /// DataObject setter replaces it with the live object.
        /// </summary>
        private System.Windows.Forms.BindingSource BiDirectionalDeviceBindingSource;
        private System.Windows.Forms.ErrorProvider BiDirectionalDeviceErrorProvider;
        private System.Windows.Forms.HelpProvider BiDirectionalDeviceHelpProvider;
        private System.Windows.Forms.ToolTip BiDirectionalDeviceToolTip;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox PCAtxtBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox PollCommandtxtBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox PollPeriodtxtBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox TimeOuttxtBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox MBStxtBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox MRTtxtBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox TrailerCharactertxtBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox HeadercharactertxtBox;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox CommFailtxtBox;
        /// <summary>
        /// The items are replaced in the constructor, and the index order must match VendorType
        /// values.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox VendorcomboBox;
        private System.Windows.Forms.CheckBox JournalMessagechkBox;
        private System.Windows.Forms.TabPage tabPagePort;
        private System.Windows.Forms.GroupBox PortTypegroupBox;
        /// <summary>
        /// Network and serial share PortTypegroupBox, so checking one unchecks the other. This
        /// raises NetworkPort's CheckedChanged in both directions.
        /// </summary>
        private System.Windows.Forms.RadioButton NetworkPort;
        private System.Windows.Forms.RadioButton SerialPort;
        private System.Windows.Forms.GroupBox PortOptionsgroupBox;
        private System.Windows.Forms.Label CommPort;
        /// <summary>
        /// Bound to PortNumber, and also set directly by the port-type handlers and Load. Saving
        /// checks it with ValidatePort.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox CommPorttextBox;
        private System.Windows.Forms.Label ReconnectionPeriod;
        private System.Windows.Forms.Label IPAddress;
        /// <summary>
        /// The designer allows 1 to int.MaxValue with a default of 3; Load narrows the range to
        /// 1..100.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown RPnumericUpDown;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox IPAddresstextBox;
        /// <summary>
        /// Link labels that open the keyboard dialogs for the poll command and the acknowledgement.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        /// <summary>
        /// Enabled only while the matching display box has text; clicking shows the command in the
        /// HexFormat resource text.
        /// </summary>
        private System.Windows.Forms.Button Hexbutton1;
        private System.Windows.Forms.Button Hexbutton2;

        #endregion
    }
}
