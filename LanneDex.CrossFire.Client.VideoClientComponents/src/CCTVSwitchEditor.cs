/*
 * Provides the editor control for a CCTV switch object. Most fields are data-bound through
 * CCTVSwitchBindingSource, which the DataObject setter points at the edited object. The General
 * tab chooses a protocol and time zone, and the protocol's hourly time-sync command decides
 * whether the sync checkbox is enabled. The command tab fills a parameter grid from the protocol's
 * XML command list and, on send, writes the filled-in text to the object's CurrentCommand and
 * persists it. The setter also caches the protocol in _protocol and clears _currentCommand, and
 * the Load handler reads _dataObject, so DataObject must be set before the control loads.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
    using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjects;
    using LanneDex.CrossFire.Client.Actions;
    using ActivateEvent = LanneDex.CrossFire.Client.Actions.ActivateEvent;
    
    /// <summary>
    /// Client component for the CCTV Switch
    /// </summary>
    public class CCTVSwitchEditor : System.Windows.Forms.UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Trace switch for the CCTV Switch Editor
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("CCTV Switch Editor", "Trace switch for the CCTV Switch Editor");

        /// <summary>
        /// the data bound to this editor
        /// </summary>
        private ICCTVSwitch _dataObject;

        /// <summary>
        /// The protocol object.
        /// </summary>
        private ICCTVProtocol _protocol;

        /// <summary>
        /// Raw text of the command picked in comboBoxCommand, as stored in the protocol XML and
        /// still including any trailing "&lt;015&gt;" marker; empty when nothing is picked or the
        /// lookup failed, and read by sendCommandBtn_Click.
        /// </summary>
        private string _currentCommand = string.Empty;

        /// <summary>
        /// Action grid on the triggers tab, created in LayoutControl and docked inside
        /// groupBoxTriggers.
        /// </summary>
        protected ActionControl _triggers;

        /// <summary>
        /// Property names the trigger grid may offer; GetTrigger replaces this list and hands it to
        /// _triggers.ValidProperties.
        /// </summary>
        protected List<string> _triggerPropertyList;

        /// <summary>
        /// Initializes a new instance of the CCTVSwitchEditor class.
        /// </summary>
        public CCTVSwitchEditor()
            :
            base()
        {
            // InitializeComponent has to run first, because LayoutControl adds the trigger grid to
            // groupBoxTriggers, which is created there.
            this.InitializeComponent();
            this.LayoutControl();
            if (!this.DesignMode)
            {
                // Loading fills the command list and adjusts tabs from _dataObject, so the data
                // object must already be assigned when Load fires.
                this.Load += new System.EventHandler(this.CCTVSwitchEditor_Load);

            }
        }

        /// <summary>
        /// Builds the trigger grid: all action types, property-value and schedule columns shown,
        /// not resettable, with an ActivateEvent constraint registered.
        /// </summary>
        protected void LayoutControl()
        {
            _triggers = new ActionControl();
            _triggers.Dock = DockStyle.Fill;
            _triggers.ActionFilterType = ActionFilterTypes.AllActions;
            _triggers.EnablePropertyValueColumns = true;
            _triggers.EnableScheduleColumn = true;
            _triggers.Resettable = false;
            _triggers.AddActionConstraint(typeof(ActivateEvent), true, null, new object[0], true);
            groupBoxTriggers.Controls.Add(_triggers);
            _triggerPropertyList = new List<string>();
        }

        /// <summary>
        /// Virtual so a derived editor can offer other trigger properties; this version allows only
        /// "Online". Load calls it last, after the grid exists.
        /// </summary>
        public virtual void GetTrigger()
        {
            _triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("Online");
            _triggers.ValidProperties = _triggerPropertyList;
        }

        #region Event Handlers

        private void selectionControlProtocol_AcceptHandler(object sender, EventArgs e)
        {
            // Acts only when a non-null selection differs from the current Protocol, so accepting
            // the same protocol again changes nothing.
            if (selectionControlProtocol.Value != null && selectionControlProtocol.Value as ObjectKey != _dataObject.Protocol)
            {
                _dataObject.Protocol = selectionControlProtocol.Value as ObjectKey;
                // ProtocolID is read from the key's first value and cast to int. This cast sits
                // outside the try block below.
                _dataObject.ProtocolID = (int)(_dataObject.Protocol).Values[0];

                try
                {
                    // A protocol id of 2 disables the time zone selector; any other id enables it
                    // again.
                    if (_dataObject.ProtocolID == 2)
                    {
                        this.selectionControlTimeZone.Enabled = false;
                    }
                    else
                    {
                        this.selectionControlTimeZone.Enabled = true;
                    }
                    // Loads the full protocol object. An empty or whitespace TimeSyncCommand turns
                    // hourly sync off. Otherwise sync is enabled unless the object is Sponsored,
                    // matching the rule in the Load handler.
                    _protocol = DataUtilities.Downcast<ICCTVProtocol>(ClientServerConnection.Instance.FindObject(_dataObject.Protocol));
                    if (_protocol.TimeSyncCommand.Trim().Length == 0)
                       this.checkBoxSyncClockEveryHour.Enabled = false;
                    else
                    {
                        // The empty catch below swallows lookup failures, so _protocol keeps its
                        // previous value and the checkbox keeps whatever state was set before the
                        // failure.
                        if (_dataObject.State != ObjectState.Sponsored)
                            this.checkBoxSyncClockEveryHour.Enabled = true;
                        else
                           this.checkBoxSyncClockEveryHour.Enabled = false;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Invokes when the enter event is fired
        /// its purpose is to send the state of the ObjectID and the CheckBoxGroups GroupBox 
        /// To the InitializeGroups method that will turn on the pplicable groups.
        /// </summary>
        /// <param name="sender">The object clicked</param>
        /// <param name="e">The arguments for the event.</param>
        private void tabPageGroup_Enter(object sender, EventArgs e)
        {
            if (this.groupBoxGroups != null)
            {
                // Sponsored objects get no group initialization. The Load handler and DataObject
                // setter also remove this tab for them.
                if (this._dataObject.State != ObjectState.Sponsored)
                {
                    GroupsPage.InitializeGroups(_dataObject.ObjectID, groupBoxGroups, typeof(CCTVSwitch).FullName);
                }
            }
        }
       #endregion

        /// <summary>
        /// CCTVSwitchEditor_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CCTVSwitchEditor_Load(object sender, EventArgs e)
        {
            // Eleven entries with command ids 1 to 11. comboBox_SelectedIndexChanged matches each
            // id against the last child node of every command in the protocol XML.
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(1));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(2));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(3));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(4));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(5));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(6));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(7));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(8));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(9));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(10));
            this.comboBoxCommand.Items.Add(new CCTVCommandComboItem(11));
            // Subscribed only after the list is filled, so a selection always has a full item list
            // behind it.
            this.comboBoxCommand.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);

            // Sponsored objects lose the group tab and cannot change the hourly sync flag.
            if (this._dataObject.State == ObjectState.Sponsored)
            {
                this.tabControl.TabPages.Remove(this.tabPageGroup);
                this.checkBoxSyncClockEveryHour.Enabled = false;
            }
            // With no protocol key or a protocol id of 0 there is no command list to offer, so the
            // command tab is removed.
            if (this._dataObject.Protocol == null || this._dataObject.ProtocolID == 0)
            {
                this.tabControl.TabPages.Remove(this.tabPage1);
            }
            else
            {
                try
                {
                    // Same rule as the protocol accept handler: protocol id 2 disables time zone
                    // selection. Unlike that handler, nothing here re-enables it.
                    if (_dataObject.ProtocolID == 2)
                    {
                        this.selectionControlTimeZone.Enabled = false;
                    }
                    // Uses an as-cast, so a found object that is not a protocol leaves _protocol
                    // null, and the sync checkbox is then left unchanged.
                    _protocol = ClientServerConnection.Instance.FindObject(this._dataObject.Protocol) as ICCTVProtocol;
                    if (_protocol != null && this._protocol.TimeSyncCommand.Trim().Length == 0)
                        this.checkBoxSyncClockEveryHour.Enabled = false;
                }
                catch (DataServiceException)
                {
                    // If the server lookup fails, the command tab is removed, because commands
                    // cannot be listed without the protocol.
                    this.tabControl.TabPages.Remove(this.tabPage1);
                }
            }
            
            // One column array is shared by both selection controls: Name and Description, each
            // sortable in ascending order.
            SelectionColumn[] selectionColumns = new SelectionColumn[2];
            selectionColumns[0] = new SelectionColumn(Properties.Resources.Name, "Name", 2, 5);
            selectionColumns[1] = new SelectionColumn(Properties.Resources.Description, "Description", 3, 5);
            selectionColumns[0].EnableSorting = true;
            selectionColumns[1].EnableSorting = true;
            selectionColumns[0].SortOrder = SelectionColumnSortOrder.Ascending;
            selectionColumns[1].SortOrder = SelectionColumnSortOrder.Ascending;

            selectionControlProtocol.SelectionColumns = selectionColumns;
            selectionControlTimeZone.SelectionColumns = selectionColumns;

            // Besides the Checked binding, this handler writes the flag straight to the data
            // object so it changes at once.
            this.checkBoxSyncClockEveryHour.CheckedChanged += new EventHandler(checkBoxSyncClockEveryHour_CheckedChanged);
            
            // Template objects may leave the IP address incomplete, so its validation is switched
            // off.
            if (_dataObject != null && _dataObject.Template == true)
            {
                textBoxIPAddress.ValidateIPAddress = false;
            }

            // Load the UDF definitions
            if (this.DesignMode == false)
            {
                // Builds the user-defined field editors only at run time, against the same binding
                // source as the other fields.
                this.InitializeUdfField();
            }

            // Runs last, so the trigger grid gets its valid properties after everything else is
            // set up.
            this.GetTrigger();
        }

        /// <summary>
        /// Set up the UDF data bindings.
        /// </summary>
        private void InitializeUdfField()
        {
            //initialize the cache for picklist
            UdfEnumValueCache.InitializeCache();
            //populate the table with udf controls
            UdfFieldDefEditControl.PopulateControlTable(
                this.tableUdfEditors,
                typeof(CCTVSwitch),
                this.CCTVSwitchBindingSource, this, null);
        }

        private void checkBoxSyncClockEveryHour_CheckedChanged(object sender, EventArgs e)
        {
            // Writes through on every toggle, including toggles made by the binding itself.
            _dataObject.SyncEveryHour = this.checkBoxSyncClockEveryHour.Checked;
        }

        /// <summary>
        /// Rebuilds the parameter grid for the chosen command. It parses _protocol.Commands, finds
        /// the root child whose last child text equals the item's id, and takes the command text
        /// from its second child. Each &lt;tag&gt; becomes a row with an empty value. For example,
        /// "MOVE &lt;Camera&gt; &lt;Monitor&gt;&lt;015&gt;" gives the rows Camera and Monitor.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is cleared first, so a failed lookup leaves it empty rather than showing
            // the previous command's parameters.
            dataGridViewCommandParameters.Rows.Clear();
            CCTVCommandComboItem item = this.comboBoxCommand.SelectedItem as CCTVCommandComboItem;
            // parsing an XmlString that cant be null or empty.
            try
            {
                XmlDocument commands = new XmlDocument();
                if (commands != null)
                {
                    commands.LoadXml(this._protocol.Commands);
                    // search the earlier XmlString object to find out the 
                    // selected command from the drop down box, 
                    // this loop will read the commands that is set to 
                    // command box's as and id's leaving nothing to additional 
                    // configuration. 
                    XmlNode node = null;
                    foreach (XmlNode candidate in commands.DocumentElement.ChildNodes)
                    {
                        // The id is compared as text, so item 3 matches a last child whose text is
                        // exactly "3".
                        string candidateId = candidate.LastChild.InnerText;
                        int checkingId = item.CommandId;
                        if (candidateId == checkingId.ToString())
                        {
                            node = candidate;
                            break;
                        }
                    }
                    // No matching command: _currentCommand is cleared so a send cannot reuse an
                    // older command.
                    if (node == null)
                    {
                        this._currentCommand = string.Empty;
                        return;
                    }
                    // An empty command text adds no rows but is still stored below.
                    if (node.ChildNodes[1].InnerText.Length != 0)
                    {
                        string commandDescription;
                        // The trailing 5-character "<015>" marker is stripped before parsing, so
                        // it is not listed as a parameter. Any "<015>" elsewhere in the text is
                        // treated as a parameter.
                        if (node.ChildNodes[1].InnerText.EndsWith("<015>"))
                        {
                            int length = node.ChildNodes[1].InnerText.Length;
                            commandDescription = node.ChildNodes[1].InnerText.Substring(0, length - 5);
                        }
                        else
                        {
                            commandDescription = node.ChildNodes[1].InnerText;
                        }
                        ArrayList parameterList = this.GetParameterFromCommand(commandDescription, false);

                        foreach (string str in parameterList)
                        {
                            try
                            {
                                // A failing row add is traced and skipped, and the remaining
                                // parameters are still added.
                                dataGridViewCommandParameters.Rows.Add(new string[] { str, string.Empty });
                            }
                            catch (InvalidOperationException ioex)
                            {
                                if (_trace.TraceError) Trace.WriteLine(ioex.Message);
                            }
                            catch (ArgumentNullException anex)
                            {
                                if (_trace.TraceError) Trace.WriteLine(anex.Message);
                            }
                        }
                    }
                    // The full text, marker included, is kept; sendCommandBtn_Click strips and
                    // converts the marker itself.
                    this._currentCommand = node.ChildNodes[1].InnerText;
                }
            }
            catch (XmlException xex)
            {
                // Malformed protocol XML leaves no command selected and the grid empty.
                if (_trace.TraceError) Trace.WriteLine(xex.Message);
                this._currentCommand = string.Empty;
            }
        }

        /// <summary>
        /// Builds the final command from _currentCommand and the grid values, stores it in
        /// CurrentCommand, and persists the whole object as the current operator. A persist error
        /// is only traced.
        /// </summary>
        private void sendCommandBtn_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so its value goes into the command.
            this.dataGridViewCommandParameters.EndEdit();
            string newText = this._currentCommand;

            bool add = false;
            string commandText;
            // A trailing "<015>" is stripped for parameter parsing, exactly as in
            // comboBox_SelectedIndexChanged, so the list matches the grid rows index for index.
            if (this._currentCommand.EndsWith("<015>"))
            {
                int length = this._currentCommand.Length;
                commandText = this._currentCommand.Substring(0, length - 5);
                add = true;
            }
            else
            {
                commandText = this._currentCommand;
            }
            
            ArrayList parameterList = this.GetParameterFromCommand(commandText, false);

            foreach (DataGridViewRow row in this.dataGridViewCommandParameters.Rows)
            {
                // Row i holds the value for parameter i, because both come from the same parse in
                // the same order. Replace swaps every occurrence, so if a tag appears twice, the
                // first of its rows fills both and the later row's value finds nothing to replace.
                // For example, "MOVE <Camera><015>" with Camera = 4 gives "MOVE 4<015>".
                newText = newText.Replace("<" + (string)parameterList[row.Index] + ">", (string)row.Cells[1].Value);
            }
            if (add)
            {
                // The marker then becomes a carriage return, so the example is sent as "MOVE 4\r".
                newText = newText.Replace("<015>", Convert.ToString('\r'));
            }

            // The command travels to the server as an ordinary property change on the switch
            // object.
            _dataObject.CurrentCommand = newText;
            ServerResult result = ClientServerConnection.Instance.PersistObject(
                _dataObject,
                ClientComponentsManager.TheCurrentOperator.DataServiceObject);
            if (result.Exception != null)
            {
                if (_trace.TraceError) Trace.WriteLine(result.Exception.Message);
            }
        }


        /// <summary>
        /// Parses a command path to extract named tags from the command path.  These are bound by "<" and ">".
        /// </summary>
        /// <param name="command">The string to parse.</param>
        /// <param name="translate">If true, the parameter names will be translated to a named string.</param>
        private ArrayList GetParameterFromCommand(string command, bool translate)
        {
            // Splits on '<' and keeps the text before the first '>' in each piece that contains
            // one. For example, "A<x>B<y>" splits into "A", "x>B" and "y>", giving x and y. A
            // leading piece such as "a>b" also yields "a", even though no '<' comes before it.
            string[] strings = command.Split('<');
            ArrayList resultArray = new ArrayList(strings.Length);

            foreach (string str in strings)
            {
                if (str.IndexOf('>') != -1)
                {
                    string param = str.Substring(0, str.IndexOf('>'));

                    string resName = param;

                    if (translate)
                    {
                        // Looks the name up as a resource id. A result containing '*' is treated
                        // as not found, and the raw name is used instead. Both callers in this
                        // class pass false.
                        resName = ClientResources.ResourceMgr.GetStringFromResourceId(param);

                        //resource string never found.  Probably because this path didn't contain a property name inside brackets.
                        if (resName.IndexOf('*') != -1)
                        {
                            resName = param;
                        }
                    }
                    resultArray.Add(resName);
                }
            }
            return resultArray;
        }

        /// <summary>
        /// Gets the common tabs that this client component supports for customization.
        /// For example, "State & Images," "Version Control," etc.
        /// </summary>
        public LanneDex.CrossFire.Client.Core.ICommonTab[] CommonTabs
        {
            get
            {
                // A new array with only the state-and-images page is built on each read.
                return new LanneDex.CrossFire.Client.Core.ICommonTab[]
                {
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.StateImagesPage()
                };
            }
        }

        /// <summary>
        /// tabControl of this control
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            get
            {
                // Exposes the tab control, including any pages removed by the Load handler or the
                // DataObject setter.
                return this.tabControl;
            }
        }

        /// <summary>
        /// Gets the help name space.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // Help file path resolved through the shared utility, relative to the help folder.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the HTML help keyword.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                // Topic inside the video help file, in "file::/page" form.
                return "Video.chm::/CCTV_Switcher.htm";
            }
        }

        /// <summary>
        /// Behavior property.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A fresh behavior object on each read, with the enabled checkbox and partition
                // selection turned on.
                return new ClientComponentFormBehavior()
                           {
                               EnabledCheckBoxEnabled = true,
                               PartitionEnabled = true
                           };
            }
        }

        /// <summary>
        /// Component BindingSource
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                // The same binding source that the designer bindings and the UDF editors use.
                return this.CCTVSwitchBindingSource;
            }
        }

        /// <summary>
        /// Component ErrorProvider
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.CCTVSwitchErrorProvider;
            }
        }

        /// <summary>
        /// Component HelpProvider
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.CCTVSwitchHelpProvider;
            }
        }

        /// <summary>
        /// Component ToolTip
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return this.CCTVSwitchToolTip;
            }
        }

        /// <summary>
        /// Gets or sets the data object being edited by this client component.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // Returns the edited switch as the interface type, or null before any object is
                // set.
                return this._dataObject;
            }

            set
            {
                // A value that is not an ICCTVSwitch leaves _dataObject null, while the binding
                // source still gets the raw value.
                this._dataObject = value as ICCTVSwitch;
                this.CCTVSwitchBindingSource.DataSource = value;
                // Clears the displayed text of both selectors so the previous object's choices do
                // not remain on screen.
                if (this.selectionControlProtocol.Text != string.Empty)
                {
                    this.selectionControlProtocol.Text = string.Empty;
                }
                if (this.selectionControlTimeZone.Text != string.Empty)
                {
                    this.selectionControlTimeZone.Text = string.Empty;
                }
                // Mirrors the Load handler: Sponsored objects have no group tab.
                if (this._dataObject.State == ObjectState.Sponsored)
                {
                    this.tabControl.TabPages.Remove(this.tabPageGroup);
                }
                // Without a protocol, the command tab goes away and any cached command and
                // protocol are dropped, so a send cannot use stale state.
                if (this._dataObject.Protocol == null || this._dataObject.ProtocolID == 0)
                {
                    this.tabControl.TabPages.Remove(this.tabPage1);
                    this._currentCommand = string.Empty;
                    this._protocol = null;
                }
                else
                {
                    // Drops the command state of any earlier object and takes the protocol of the
                    // new one.
                    this._currentCommand = string.Empty;
                    // Clears the old object's parameter rows along with its command text.
                    this.dataGridViewCommandParameters.Rows.Clear();
                    try
                    {
                        // Caches the new object's protocol for the command handlers. A server
                        // failure leaves it null.
                        this._protocol = ClientServerConnection.Instance.FindObject(this._dataObject.Protocol) as ICCTVProtocol;
                    }
                    catch (DataServiceException)
                    {
                        this._protocol = null;
                    }
                }
            }
        }

        #region IClientComponentControlEvents Members

        /// <summary>
        /// After Cancel Button was clicked
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// After Save Button was clicked
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// Before Save Button was clicked
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">args</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {

        }

        #endregion

        private void selectionControlTimeZone_AcceptHandler(object sender, EventArgs e)
        {
        }

        #region Component Designer generated code

        /// <summary>
        /// Container that owns the binding source, tooltip and error provider created in
        /// InitializeComponent, and is disposed with this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider CCTVSwitchHelpProvider;
        private System.Windows.Forms.BindingSource CCTVSwitchBindingSource;
        private System.Windows.Forms.ToolTip CCTVSwitchToolTip;
        private System.Windows.Forms.ErrorProvider CCTVSwitchErrorProvider;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.Label labelPort;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxPort;
        private System.Windows.Forms.Label labelIPAddress;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxIPAddress;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.GroupBox groupBoxParameters;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSyncClockEveryHour;
        private System.Windows.Forms.Label labelCommFailureDelayTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCommFailureDelay;
        private System.Windows.Forms.Label labelPollPeriod;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxPollPeriod;
        private System.Windows.Forms.Label labelPollTimeoutDelayTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxPollTimeoutDelay;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridViewCommandParameters;
        private System.Windows.Forms.Label labelProtocolCommand;
        private System.Windows.Forms.ComboBox comboBoxCommand;
        private System.Windows.Forms.Button sendCommandBtn;
        private System.Windows.Forms.Label labelTimeZone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Parameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlProtocol;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlTimeZone;
        private System.Windows.Forms.TabPage tabPageGroup;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.TabPage tabPageTriggers;
        private System.Windows.Forms.GroupBox groupBoxTriggers;
        private System.Windows.Forms.TabPage udfTab;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel panel1;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base
            // class release the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CCTVSwitchEditor));
            this.CCTVSwitchHelpProvider = new System.Windows.Forms.HelpProvider();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.panel1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.Panel();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.CCTVSwitchBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CCTVSwitchToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CCTVSwitchErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.selectionControlTimeZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selectionControlProtocol = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.groupBoxParameters = new System.Windows.Forms.GroupBox();
            this.labelPollPeriod = new System.Windows.Forms.Label();
            this.textBoxPollPeriod = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelPollTimeoutDelayTime = new System.Windows.Forms.Label();
            this.textBoxPollTimeoutDelay = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelCommFailureDelayTime = new System.Windows.Forms.Label();
            this.textBoxCommFailureDelay = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.checkBoxSyncClockEveryHour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.labelPort = new System.Windows.Forms.Label();
            this.textBoxPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.textBoxIPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.sendCommandBtn = new System.Windows.Forms.Button();
            this.labelProtocolCommand = new System.Windows.Forms.Label();
            this.comboBoxCommand = new System.Windows.Forms.ComboBox();
            this.dataGridViewCommandParameters = new System.Windows.Forms.DataGridView();
            this.Parameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new System.Windows.Forms.GroupBox();
            this.tabPageGroup = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.udfTab = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CCTVSwitchBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCTVSwitchErrorProvider)).BeginInit();
            this.tabControl.SuspendLayout();
            this.GeneralPage.SuspendLayout();
            this.groupBoxParameters.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommandParameters)).BeginInit();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageGroup.SuspendLayout();
            this.udfTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTimeZone
            // 
            resources.ApplyResources(this.labelTimeZone, "labelTimeZone");
            this.labelTimeZone.Name = "labelTimeZone";
            this.CCTVSwitchHelpProvider.SetShowHelp(this.labelTimeZone, ((bool)(resources.GetObject("labelTimeZone.ShowHelp"))));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.ControlChanged = false;
            this.panel1.Controls.Add(this.tableUdfEditors);
            this.panel1.DataObject = null;
            this.panel1.EnableCancel = false;
            this.panel1.ExtValue = 0;
            this.panel1.FormErrorProvider = null;
            this.panel1.FormHelpProvider = null;
            this.panel1.FormToolTip = null;
            this.panel1.Name = "panel1";
            this.CCTVSwitchHelpProvider.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.CCTVSwitchHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // CCTVSwitchBindingSource
            // 
            this.CCTVSwitchBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.VideoObjects.CCTVSwitch);
            // 
            // CCTVSwitchErrorProvider
            // 
            this.CCTVSwitchErrorProvider.ContainerControl = this;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.GeneralPage);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPageTriggers);
            this.tabControl.Controls.Add(this.tabPageGroup);
            this.tabControl.Controls.Add(this.udfTab);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // GeneralPage
            // 
            this.GeneralPage.Controls.Add(this.selectionControlTimeZone);
            this.GeneralPage.Controls.Add(this.selectionControlProtocol);
            this.GeneralPage.Controls.Add(this.labelTimeZone);
            this.GeneralPage.Controls.Add(this.groupBoxParameters);
            this.GeneralPage.Controls.Add(this.labelProtocol);
            this.GeneralPage.Controls.Add(this.labelPort);
            this.GeneralPage.Controls.Add(this.textBoxPort);
            this.GeneralPage.Controls.Add(this.labelIPAddress);
            this.GeneralPage.Controls.Add(this.textBoxIPAddress);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // selectionControlTimeZone
            // 
            this.selectionControlTimeZone.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.selectionControlTimeZone.ClientComp = null;
            this.selectionControlTimeZone.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.CCTVSwitchBindingSource, "TimeZone", true));
            this.selectionControlTimeZone.DisableNewOption = false;
            this.selectionControlTimeZone.EnableGroupToolbar = true;
            this.selectionControlTimeZone.GlobalOnlyOverride = false;
            this.selectionControlTimeZone.GroupsEnabled = false;
            this.selectionControlTimeZone.Info = null;
            resources.ApplyResources(this.selectionControlTimeZone, "selectionControlTimeZone");
            this.selectionControlTimeZone.Name = "selectionControlTimeZone";
            this.selectionControlTimeZone.ObjectCountThreshold = 2500;
            this.selectionControlTimeZone.ObjectsEnabled = true;
            this.selectionControlTimeZone.ReadOnly = false;
            this.selectionControlTimeZone.SelectionColumns = null;
            this.selectionControlTimeZone.StaticDisplayList = null;
            this.selectionControlTimeZone.ValidPropertyList = new string[0];
            this.selectionControlTimeZone.WhereClause = "Enabled = 1";
            this.selectionControlTimeZone.AcceptHandler += new System.EventHandler(this.selectionControlTimeZone_AcceptHandler);
            // 
            // selectionControlProtocol
            // 
            this.selectionControlProtocol.ClientComp = null;
            this.selectionControlProtocol.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.CCTVSwitchBindingSource, "Protocol", true));
            this.selectionControlProtocol.DisableNewOption = false;
            this.selectionControlProtocol.EnableGroupToolbar = true;
            this.selectionControlProtocol.GlobalOnlyOverride = false;
            this.selectionControlProtocol.GroupsEnabled = false;
            this.selectionControlProtocol.Info = null;
            resources.ApplyResources(this.selectionControlProtocol, "selectionControlProtocol");
            this.selectionControlProtocol.Name = "selectionControlProtocol";
            this.selectionControlProtocol.ObjectCountThreshold = 2500;
            this.selectionControlProtocol.ObjectsEnabled = true;
            this.selectionControlProtocol.ReadOnly = false;
            this.selectionControlProtocol.SelectionColumns = null;
            this.selectionControlProtocol.StaticDisplayList = null;
            this.selectionControlProtocol.ValidPropertyList = new string[0];
            this.selectionControlProtocol.AcceptHandler += new System.EventHandler(this.selectionControlProtocol_AcceptHandler);
            // 
            // groupBoxParameters
            // 
            this.groupBoxParameters.Controls.Add(this.labelPollPeriod);
            this.groupBoxParameters.Controls.Add(this.textBoxPollPeriod);
            this.groupBoxParameters.Controls.Add(this.labelPollTimeoutDelayTime);
            this.groupBoxParameters.Controls.Add(this.textBoxPollTimeoutDelay);
            this.groupBoxParameters.Controls.Add(this.labelCommFailureDelayTime);
            this.groupBoxParameters.Controls.Add(this.textBoxCommFailureDelay);
            this.groupBoxParameters.Controls.Add(this.checkBoxSyncClockEveryHour);
            resources.ApplyResources(this.groupBoxParameters, "groupBoxParameters");
            this.groupBoxParameters.Name = "groupBoxParameters";
            this.groupBoxParameters.TabStop = false;
            // 
            // labelPollPeriod
            // 
            resources.ApplyResources(this.labelPollPeriod, "labelPollPeriod");
            this.labelPollPeriod.Name = "labelPollPeriod";
            // 
            // textBoxPollPeriod
            // 
            this.textBoxPollPeriod.ControlChanged = true;
            this.textBoxPollPeriod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CCTVSwitchBindingSource, "PollPeriod", true));
            resources.ApplyResources(this.textBoxPollPeriod, "textBoxPollPeriod");
            this.textBoxPollPeriod.Name = "textBoxPollPeriod";
            // 
            // labelPollTimeoutDelayTime
            // 
            resources.ApplyResources(this.labelPollTimeoutDelayTime, "labelPollTimeoutDelayTime");
            this.labelPollTimeoutDelayTime.Name = "labelPollTimeoutDelayTime";
            // 
            // textBoxPollTimeoutDelay
            // 
            this.textBoxPollTimeoutDelay.ControlChanged = true;
            this.textBoxPollTimeoutDelay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CCTVSwitchBindingSource, "PollTimeoutDelay", true));
            resources.ApplyResources(this.textBoxPollTimeoutDelay, "textBoxPollTimeoutDelay");
            this.textBoxPollTimeoutDelay.Name = "textBoxPollTimeoutDelay";
            // 
            // labelCommFailureDelayTime
            // 
            resources.ApplyResources(this.labelCommFailureDelayTime, "labelCommFailureDelayTime");
            this.labelCommFailureDelayTime.Name = "labelCommFailureDelayTime";
            // 
            // textBoxCommFailureDelay
            // 
            this.textBoxCommFailureDelay.ControlChanged = true;
            this.textBoxCommFailureDelay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CCTVSwitchBindingSource, "CommFailureDelay", true));
            resources.ApplyResources(this.textBoxCommFailureDelay, "textBoxCommFailureDelay");
            this.textBoxCommFailureDelay.Name = "textBoxCommFailureDelay";
            // 
            // checkBoxSyncClockEveryHour
            // 
            resources.ApplyResources(this.checkBoxSyncClockEveryHour, "checkBoxSyncClockEveryHour");
            this.checkBoxSyncClockEveryHour.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.CCTVSwitchBindingSource, "SyncEveryHour", true));
            this.checkBoxSyncClockEveryHour.Name = "checkBoxSyncClockEveryHour";
            // 
            // labelProtocol
            // 
            resources.ApplyResources(this.labelProtocol, "labelProtocol");
            this.labelProtocol.Name = "labelProtocol";
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // textBoxPort
            // 
            this.textBoxPort.ControlChanged = true;
            this.textBoxPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CCTVSwitchBindingSource, "Port", true));
            resources.ApplyResources(this.textBoxPort, "textBoxPort");
            this.textBoxPort.Name = "textBoxPort";
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.labelIPAddress.Name = "labelIPAddress";
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.ControlChanged = true;
            this.textBoxIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.CCTVSwitchBindingSource, "IPAddress", true));
            resources.ApplyResources(this.textBoxIPAddress, "textBoxIPAddress");
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.sendCommandBtn);
            this.tabPage1.Controls.Add(this.labelProtocolCommand);
            this.tabPage1.Controls.Add(this.comboBoxCommand);
            this.tabPage1.Controls.Add(this.dataGridViewCommandParameters);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // sendCommandBtn
            // 
            resources.ApplyResources(this.sendCommandBtn, "sendCommandBtn");
            this.sendCommandBtn.Name = "sendCommandBtn";
            this.sendCommandBtn.Click += new System.EventHandler(this.sendCommandBtn_Click);
            // 
            // labelProtocolCommand
            // 
            resources.ApplyResources(this.labelProtocolCommand, "labelProtocolCommand");
            this.labelProtocolCommand.Name = "labelProtocolCommand";
            // 
            // comboBoxCommand
            // 
            this.comboBoxCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCommand.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxCommand, "comboBoxCommand");
            this.comboBoxCommand.Name = "comboBoxCommand";
            // 
            // dataGridViewCommandParameters
            // 
            this.dataGridViewCommandParameters.AllowUserToAddRows = false;
            this.dataGridViewCommandParameters.AllowUserToDeleteRows = false;
            this.dataGridViewCommandParameters.AllowUserToResizeColumns = false;
            this.dataGridViewCommandParameters.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewCommandParameters, "dataGridViewCommandParameters");
            this.dataGridViewCommandParameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCommandParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Parameter,
            this.Value});
            this.dataGridViewCommandParameters.MultiSelect = false;
            this.dataGridViewCommandParameters.Name = "dataGridViewCommandParameters";
            this.dataGridViewCommandParameters.RowHeadersVisible = false;
            this.dataGridViewCommandParameters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCommandParameters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // Parameter
            // 
            resources.ApplyResources(this.Parameter, "Parameter");
            this.Parameter.Name = "Parameter";
            this.Parameter.ReadOnly = true;
            // 
            // Value
            // 
            resources.ApplyResources(this.Value, "Value");
            this.Value.Name = "Value";
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageGroup
            // 
            this.tabPageGroup.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroup, "tabPageGroup");
            this.tabPageGroup.Name = "tabPageGroup";
            this.tabPageGroup.UseVisualStyleBackColor = true;
            this.tabPageGroup.Enter += new System.EventHandler(this.tabPageGroup_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // udfTab
            // 
            this.udfTab.Controls.Add(this.panel1);
            resources.ApplyResources(this.udfTab, "udfTab");
            this.udfTab.Name = "udfTab";
            this.udfTab.UseVisualStyleBackColor = true;
            // 
            // CCTVSwitchEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "CCTVSwitchEditor";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CCTVSwitchBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CCTVSwitchErrorProvider)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.GeneralPage.ResumeLayout(false);
            this.GeneralPage.PerformLayout();
            this.groupBoxParameters.ResumeLayout(false);
            this.groupBoxParameters.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCommandParameters)).EndInit();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageGroup.ResumeLayout(false);
            this.udfTab.ResumeLayout(false);
            this.udfTab.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
