/*
 * Edits one ISC controller in a tabbed page that a client component form hosts. The host sets
 * DataObject, which binds the controller to the BindingSource and resets the page. Load then takes
 * the name box and enabled check box from the parent form, forces an Ethernet connection type, and
 * either cuts the page down for templates or builds the six-row board grid. Saving checks the IP
 * address, port, node address, time zone and trigger actions, and on a failure cancels through its
 * event args and selects the tab at fault. _controller and _triggers are shared by the handlers,
 * so DataObject must be set before Load runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Actions;
namespace LanneDex.NextGen.Client.ClientComponents.ISCControllerComponent
{
    /// <summary>
    /// Editor page for one ISC controller. It is hosted by a parent form that owns the name text
    /// box and the enabled check box, which are looked up when the page loads. Template objects get
    /// a reduced editor with only the general tab.
    /// </summary>
    public class ISCControllerEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Verbose messages from every instance of this page go through this one static switch
        /// named ISCControllerComponent.
        /// </summary>
        private static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("ISCControllerComponent", "ISCControllerEdit Trace Switch");

        /// <summary>
        /// Holds the error provider, tool tip and binding source that InitializeComponent creates,
        /// and is disposed only on the disposing path of Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Its ContainerControl is this control. ComponentErrorProvider hands it to the host, and
        /// Saving reads its current text for the IP box.
        /// </summary>
        private ErrorProvider ISCControllerErrorProvider;
        private ToolStripPanel leftToolStripPanel;
        private ToolStripPanel rightToolStripPanel;
        private ToolStripPanel topToolStripPanel;
        private ToolStripPanel bottomToolStripPanel;
        private ToolTip ISCControllerToolTip;

        /// <summary>
        /// Typed to ISCController at design time. The DataObject setter replaces DataSource with
        /// the real object, and every bound box on the General and Status tabs reads through it.
        /// </summary>
        private BindingSource ISCControllerBindingSource;

        private TabControl TabControl;
        private TabPage tabPageGeneral;
        private Label labelPort;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionPort;
        private Label NodeAddressLabel;
        /// <summary>
        /// Not created by InitializeComponent; Load takes the parent form's control of this name,
        /// and the name-change handler and Saving use it afterwards.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.CheckBox enabledCheckBox;

        /// <summary>
        /// Null until DataObject is set. The setter uses an as-cast, so a value of another type
        /// leaves it null.
        /// </summary>
        private IISCController _controller;
        /// <summary>
        /// Built in the constructor before any controller is known, and docked into
        /// groupBoxTriggers.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl _triggers;
        private List<string> _triggerPropertyList;
        /// <summary>
        /// Sets both the number of grid rows and the grid height in InitializeBoardPage.
        /// </summary>
        private const int MAXIMUM_BOARDS = 6;

        /// <summary>
        /// These indexes must match the order in which InitializeBoardPage adds the display
        /// columns: edit image, slot, configured, name.
        /// </summary>
        private const int EDIT_COLUMN_INDEX = 0;
        private const int SLOT_COLUMN_INDEX = 1;
        private const int CONFIGURED_COLUMN_INDEX = 2;
        private const int NAME_COLUMN_INDEX = 3;

        /// <summary>
        /// A single slot that InitializePortCriteria refills on each port selection.
        /// </summary>
        private object[] _args = new object[1];

        /// <summary>
        /// Only builds controls and wires events; nothing here reads _controller, because the host
        /// sets DataObject after construction.
        /// </summary>
        public ISCControllerEditControl()
        {
            Utilities.XFTrace(ISCControllerEditControl._traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCControllerEditControl constructor");
            InitializeComponent();
            if (!DesignMode)
            {
                // Runs before DataObject is set, so the trigger grid is ready when ResetDataObject
                // resets it for a new controller.
                InitializeTriggerPage();

                // The status boxes show live values from the controller rather than stored ones.
                textBoxOnline.LiveData = true;
                textBoxEnabled.LiveData = true;
                textBoxAC.LiveData = true;
                textBoxDC.LiveData = true;
                textBoxBattery.LiveData = true;
                textBoxTamper.LiveData = true;
                textBoxEventQueue.LiveData = true;
                textBoxCrashCode.LiveData = true;
                textBoxDownloadStatus.LiveData = true;
                textBoxLastType.LiveData = true;

                // Board grid setup and the parent-form lookups wait for Load, because they need
                // the controller and the hosting form.
                this.Load += new EventHandler(ISCControllerEditControl_Load);
                this.dataGridViewBoards.CellContentClick += new DataGridViewCellEventHandler(dataGridView_CellContentClick);
                this.dataGridViewBoards.RowsAdded += new DataGridViewRowsAddedEventHandler(dataGridViewBoards_RowsAdded);
                this.toolStripButtonSelectAll.Click += new EventHandler(toolStripButtonSelectAll_Click);
                this.toolStripButtonDeselectAll.Click += new EventHandler(toolStripButtonDeselectAll_Click);
            }
        }

        #region IClientComponentControlBuilder Members

        public string HelpNameSpace
        {
            get
            {
                // Resolved again on each read rather than cached.
                return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        public string HelpKeyWord
        {
            get
            {
                return "Hardware.chm::/ISC_Controller.htm";
            }
        }

        public IDataServiceObject DataObject
        {
            get
            {
                return _controller;
            }
            // The host replaces the edited object through this setter; each call rebinds the page
            // and repeats the reset.
            set
            {
                Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "New ISCController DataObject Set");
                // Carries the folder of the object being replaced over to the new one. The cast
                // throws if a non-controller value is set while a controller is already loaded.
                if (_controller != null)
                {
                    ((IISCController)value).FolderID = _controller.FolderID;
                }
                
                _controller = value as IISCController;
                // The binding source gets the raw value, so every bound control switches to the
                // new object at this point.
                ISCControllerBindingSource.DataSource = value;

                // Runs after the binding source points at the new object, because the reset reads
                // the new controller's state and address pool.
                ResetDataObject();
            }
        }

        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return this.ISCControllerErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return this.ISCControllerBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return this.ISCControllerHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return this.ISCControllerToolTip;
            }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A fresh behavior object is built on every read, so changes made by a caller do
                // not persist.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.PartitionEnabled = true;
                // Remove save and new functionality
                behavior.ShowSaveAndNew = false;
                return behavior;
            }
        }

        /// <summary>
        /// Only traces; nothing on the page changes after a save.
        /// </summary>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCController.Saved");
        }

        /// <summary>
        /// Returns without error when the checks pass. The blank-IP, port and time zone failures
        /// let later checks run, while the other failures return at once. A bad node address
        /// therefore hides a missing time zone, and a trigger error is reported only if nothing
        /// returned earlier.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCController.Saving");
            if (args == null)
                throw (new ArgumentNullException("args"));

            // Templates skip every check and always save with node address 0, because their node
            // address box is cleared and disabled.
            if (_controller.Template)
            {
                _controller.NodeAddress = 0;
                return;
            }

            // Clear Errors
            textBoxIPAddress.FormErrorProvider.SetError(textBoxIPAddress, null);
            selectionPort.FormErrorProvider.SetError(selectionPort, null);
            selectionTimeZone.FormErrorProvider.SetError(selectionTimeZone, null);

            // check IP Address
            if (enabledCheckBox.Checked)
            {
                // This check does not return. The format and uniqueness checks below still run and
                // can replace this error text with their own.
                if (!String.IsNullOrEmpty(ISCControllerErrorProvider.GetError(textBoxIPAddress)) ||  String.IsNullOrEmpty(textBoxIPAddress.Text.Trim()))
                {
                    TabControl.SelectedTab = tabPageGeneral;
                    textBoxIPAddress.FormErrorProvider.SetError(textBoxIPAddress, Properties.Resources.BadIPAddress);
                    args.CancelArgs.Cancel = true;
                }

                // This check runs on the untrimmed text, while the blank test above trims it.
                if (!NextGen.Common.SecurityObjects.Validation.VerifyIPAddress(textBoxIPAddress.Text))
                {
                    textBoxIPAddress.FormErrorProvider.SetError(textBoxIPAddress, Properties.Resources.WrongIPAddress);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                // The controller's own ObjectID is passed so that its current address does not
                // count as a duplicate.
                if (!NextGen.Common.SecurityObjects.Validation.VerifyIPAddressUnique(textBoxIPAddress.Text, _controller.ObjectID))
                {
                    textBoxIPAddress.FormErrorProvider.SetError(textBoxIPAddress, Properties.Resources.DuplicateIPAddress);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }

            // check Port
            if (selectionPort.Value == null || (int)(((ObjectKey) selectionPort.Value).Values)[0] == 0 && selectionPort.SelectedCount == 0)
            {
                TabControl.SelectedTab = tabPageGeneral;
                selectionPort.FormErrorProvider.SetError(selectionPort, Properties.Resources.MissingPort);
                args.CancelArgs.Cancel = true;
            }

            // check Node Address
            if (!String.IsNullOrEmpty(comboBoxNodeId.Text))
            {
                try
                {
                    // Parse follows the current culture and allows surrounding spaces. For
                    // example, " 300 " gives 300, "3.5" throws FormatException, and "99999999999"
                    // throws OverflowException.
                    int nodeAddress = Int32.Parse(comboBoxNodeId.Text,CultureInfo.CurrentCulture);
                    // The accepted node address range is 257 to 999 inclusive. For example, 256
                    // and 1000 are rejected, and 257 is saved.
                    if ((nodeAddress < 257) || (nodeAddress > 999))
                    {
                       comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                       args.CancelArgs.Cancel = true;
                       return;
                    }
                    // The node address binding never writes back to the object
                    // (DataSourceUpdateMode.Never), so the value is copied here, and only after it
                    // passes the range check.
                    _controller.NodeAddress = nodeAddress;
                }

                catch (ArgumentException)
                {
                    // Each parse failure gives the same invalid-node-address error as an
                    // out-of-range value.
                    comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                catch (FormatException)
                {
                    comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                catch (OverflowException)
                {
                    comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                    args.CancelArgs.Cancel = true;
                    return;
                }
            }

            else
            {
                comboBoxNodeId.FormErrorProvider.SetError(comboBoxNodeId, Properties.Resources.InvalidNodeAddress);
                args.CancelArgs.Cancel = true;
                return;
            }

            // check Time Zone
            if (selectionTimeZone.Value == null || (int)(((ObjectKey) selectionTimeZone.Value).Values)[0] == 0)
            {
                TabControl.SelectedTab = tabPageGeneral;
                selectionTimeZone.FormErrorProvider.SetError(selectionTimeZone, Properties.Resources.TimeZoneRequired);
                args.CancelArgs.Cancel = true;
            }

            // give warning and error if any triggers are unknown
            foreach (IDataServiceObject o in _controller.Container)
            {
                if ((o != null) && (o.MarkForDeletion == false))
                {
                    if (o is ActionItem)
                    {
                        ActionItem newItem = o as ActionItem;
                        // The property named by the trigger is looked up on the ISCController
                        // class. Its type must be an enum with an Unknown member, or Enum.Parse
                        // throws.
                        System.Reflection.PropertyInfo info = typeof(ISCController).GetProperty(newItem.PropertyName);
                        // give warning and error if any triggers are on Unknown states
                        if (newItem.PropertyValue.Equals(String.Format(("{0:D}"), Enum.Parse(info.PropertyType, "Unknown"))))
                        {
                            // The loop stops at the first bad item, so only that row shows an
                            // error in the grid.
                            TabControl.SelectedTab = this.tabPageTriggers;
                            _triggers.SetErrorInGrid(newItem, Properties.Resources.UnknownError);
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                        // forces schedule to be always
                        if (newItem.ScheduleID != 2)
                        {
                            TabControl.SelectedTab = this.tabPageTriggers;
                            _triggers.SetErrorInGrid(newItem, "Schedule for this trigger action should be Always");
                            args.CancelArgs.Cancel = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing. Unsaved boards are dealt with in Dispose instead.
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Empty override: the base class's raising of the Invalidated event is skipped, so
        /// handlers of this control's Invalidated event are never called.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #endregion
        /// <summary>
        /// Called from selectionPort_SelectionPressedHandler, so the argument is set again every
        /// time the port selection button is pressed.
        /// </summary>
        private void InitializePortCriteria()
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCController.InitializePortCriteria");
            // The same one-element array is reused. TCP fills the "?" in the port selection's
            // WhereClause, so only TCP ports are offered.
            _args[0] = ConnectionTypes.Ethernet;
            selectionPort.SetCollectionArgs(_args);
        }

        /// <summary>
        /// Called once from the constructor. The actions offered come from three helper calls keyed
        /// by the full type name of ISCController.
        /// </summary>
        private void InitializeTriggerPage()
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCController.InitializeTriggerPage");
            _triggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl();
            _triggers.Dock = DockStyle.Fill;
            // Left as it stands: the filter value is passed to the action control unchanged.
            _triggers.ActionFilterType = (ActionFilterTypes)0xFFFF;
            _triggers.EnablePropertyValueColumns = true;
            _triggers.EnableScheduleColumn = true;
            _triggers.Resettable = false;
            this.groupBoxTriggers.Controls.Add(_triggers);
            this._triggerPropertyList = new List<string>();

            _triggerPropertyList.Add("ACFailTroubleStatus");
            _triggerPropertyList.Add("BatteryChargerTroubleStatus");
            _triggerPropertyList.Add("BatteryTroubleStatus");
            _triggerPropertyList.Add("DcfailTroubleStatus");
            _triggerPropertyList.Add("DownloadStatus");
            _triggerPropertyList.Add("EnabledStatus");
            _triggerPropertyList.Add("EventQueueStatus");
            _triggerPropertyList.Add("OnlineStatus");
            _triggerPropertyList.Add("TamperTroubleStatus");
            // Only these status properties may be chosen as trigger sources. The Unknown-state
            // check in Saving looks up these names on ISCController by reflection.
            _triggers.ValidProperties = this._triggerPropertyList;

            string objectClass = typeof(ISCController).ToString();
            NextGen.Client.Actions.TriggerUtilities.GetBaseTriggerActions(_triggers, objectClass, true);
            NextGen.Client.Actions.TriggerUtilities.GetSharedTriggerActions(_triggers, objectClass, false);
            NextGen.Client.Actions.TriggerUtilities.GetISCTriggerActions(_triggers, objectClass, false);
        }

        /// <summary>
        /// Called from Load for non-template controllers only, after DataObject is set.
        /// </summary>
        private void InitializeBoardPage()
        {
            dataGridViewBoards.GridRows = MAXIMUM_BOARDS;
            dataGridViewBoards.GridType = typeof(ISCBoard);
            dataGridViewBoards.AllowUserToOrderColumns = false;
            SelectionColumn sc;
            sc = new SelectionColumn(SelectionColumnGridColType.Image, Properties.Resources.Edit, String.Empty, 2, 20);
            dataGridViewBoards.DisplayColumns.Add(sc);
            sc = new SelectionColumn(SelectionColumnGridColType.String, Properties.Resources.Slot, "SlotNumber", 2, 20);
            // Slot numbers start at 1, which the RowsAdded handler mirrors with its + 1.
            sc.IndexStartingValue = 1;
            dataGridViewBoards.DisplayColumns.Add(sc);
            sc = new SelectionColumn(SelectionColumnGridColType.Configured, Properties.Resources.Configured, String.Empty, 4, 20);
            dataGridViewBoards.DisplayColumns.Add(sc);
            sc = new SelectionColumn(SelectionColumnGridColType.Object, Properties.Resources.Name, "Name", 12, 20);
            dataGridViewBoards.DisplayColumns.Add(sc);

            // Make grid big enough for the rows and resize the group box.
            dataGridViewBoards.Height = dataGridViewBoards.ColumnHeadersHeight + MAXIMUM_BOARDS * dataGridViewBoards.RowTemplate.Height + 3 /*grid borders*/;
            // The grid sits just under the board tool strip. With a 23-pixel header and 22-pixel
            // rows, the height set above is 23 + 6 × 22 + 3 = 158.
            dataGridViewBoards.Top = toolStripBoards.Bottom;

            // Lets the group box fit itself to the grid that was just sized.
            groupBoxModules.AutoSize = true;
            groupBoxModules.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // Needs the controller's PartitionID, so this runs from Load rather than the
            // constructor, after DataObject is set.
            ClientUtilities.CommonObjectUtilities.InitializeConfigureColumn(dataGridViewBoards.Rows, typeof(ISCBoard), _controller.PartitionID, CONFIGURED_COLUMN_INDEX);
            // The Select All button is enabled from the helper's result for this partition.
            toolStripButtonSelectAll.Enabled = ClientUtilities.CommonObjectUtilities.InitializeAddAllButton(typeof(ISCBoard), _controller.PartitionID);
        }

        /// <summary>
        /// Fills the node combo box from the controller's pool of free addresses and selects the
        /// first one.
        /// </summary>
        private void InitializeNodeAddresses()
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCController.InitializeNodeAddresses");
            // Cleared first, so a second DataObject set does not append the pool twice.
            comboBoxNodeId.Items.Clear();
            int[] addressPool = _controller.AvailableAddresses;
            for (int i = 0; i < addressPool.Length; i++)
            {
                comboBoxNodeId.Items.Add(addressPool[i]);
            }
            // Selecting index 0 throws if AvailableAddresses is empty, because the combo box then
            // has no items.
            comboBoxNodeId.SelectedIndex = 0;
        }

        /// <summary>
        /// Called from the DataObject setter. It always returns to the General tab; templates skip
        /// the node list and trigger reset, and Load sets up their reduced editor later.
        /// </summary>
        private void ResetDataObject()
        {
            this.TabControl.SelectedTab = tabPageGeneral;
            if (_controller.Template)
            {
                return;
            }
            InitializeNodeAddresses();
            // Only new controllers have their trigger grid reset. Existing ones keep the actions
            // already loaded.
            if (_controller.State == ObjectState.New)
                _triggers.Reset();
        }

        /// <summary>
        /// Called from Load for templates in place of the board, name and groups setup.
        /// </summary>
        private void LoadTemplateEditor()
        {
            // The bindings are cleared before the text is emptied, so the empty text is not
            // overwritten by the bound NodeAddress.
            comboBoxNodeId.DataBindings.Clear();
            comboBoxNodeId.Text = String.Empty;
            comboBoxNodeId.Enabled = false;

            // The IP box does not check the address itself, and Saving returns early for
            // templates, so a template's address is never checked.
            textBoxIPAddress.ValidateIPAddress = false;

            // Templates show only the General tab; boards, groups, status and triggers belong to
            // real controllers.
            TabControl.TabPages.Remove(tabPageBoards);
            TabControl.TabPages.Remove(tabPageGroups);
            TabControl.TabPages.Remove(tabPageStatus);
            TabControl.TabPages.Remove(tabPageTriggers);
        }

        /// <summary>
        /// Tied to the tab's Enter event in InitializeComponent.
        /// </summary>
        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            if (groupBoxGroups != null)
            {
                if (_controller.State != ObjectState.New)
                {
                    // Groups are loaded each time the tab is entered, and only for controllers
                    // that already have an ObjectID.
                    LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_controller.ObjectID, groupBoxGroups, typeof(ISCController).FullName);
                }
            }
        }

        /// <summary>
        /// Needs ParentForm and _controller to be set when the page first loads.
        /// </summary>
        private void ISCControllerEditControl_Load(object sender, EventArgs e)
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCController.LoadData");
            // The loop stops at nameTextBox. enabledCheckBox is found only if it comes before
            // nameTextBox in the parent's Controls order.
            foreach (Control control in this.ParentForm.Controls)
            {
                if (control.Name == "nameTextBox")
                {
                    this.nameTextBox = control as System.Windows.Forms.TextBox;
                    break;
                }
                else if ("enabledCheckBox" == control.Name)
                {
                    this.enabledCheckBox = control as System.Windows.Forms.CheckBox;
                }
            }

            // This is needed to fix a bug which changes the ConnectionType to Modem onLoad. 
            // The Transition is Modem -> TCP -> Modem.
            _controller.ConnectionType = ConnectionTypes.Ethernet;

            if (_controller.Template)
            {
                LoadTemplateEditor();
                return;
            }

            // Initialize controls
            InitializeBoardPage();
            // The text box's own check is turned off; the address is checked in Saving instead,
            // and only when the controller is enabled.
            textBoxIPAddress.ValidateIPAddress = false;
            // The name handler is attached only for non-templates, and only once per load.
            this.nameTextBox.Validated += new System.EventHandler(this.ISCControllerNameChanged);

			// A new controller has no ObjectID yet, so its Groups tab is removed.
			if (_controller.State == ObjectState.New)
            {
				TabControl.TabPages.Remove(tabPageGroups);
            }
            else
            {
				// The time zone of an existing enabled controller is locked and cannot be changed
				// here.
				if (_controller.Enabled)
					selectionTimeZone.Enabled = false;
            }

            // Hooked after loading, so the bound initial value does not pop up the warning.
            this.checkBoxAutoDownload.CheckedChanged += new System.EventHandler(checkBoxAutoDownload_CheckedChanged);
        }

        /// <summary>
        /// Fires for each row the grid adds. It names the row from the resource format, the
        /// translated board type name, the 1-based slot and the controller name. A result of 130
        /// characters keeps its first 100.
        /// </summary>
        private void dataGridViewBoards_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            string nameFormat = Properties.Resources.IndexedChildNameFormat;
            string objName = CoreUtilities.GetTranslatedNameFromType(typeof(ISCBoard));
            string controllerName = this._controller.Name;
            // Row indexes start at 0 while slot numbers start at 1 (IndexStartingValue), hence the
            // + 1.
            string childName = String.Format(CultureInfo.CurrentCulture, nameFormat, objName, e.RowIndex + 1, controllerName);

            // Generated names are cut to 100 characters. Longer controller names are truncated at
            // the end.
            if (childName.Length > 100)
            {
                childName = childName.Substring(0, 100);
            }

            this.dataGridViewBoards[NAME_COLUMN_INDEX, e.RowIndex].Value = childName;
        }

        /// <summary>
        /// Sets the port filter argument and returns true after doing so.
        /// </summary>
        private bool selectionPort_SelectionPressedHandler()
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCControllerEditControl.selectionPort_SelectionPressedHandler");
            InitializePortCriteria();
            return true;
        }

        /// <summary>
        /// Runs when the parent's name box validates. It uses the slot cell value, so names match
        /// the numbering that RowsAdded gave.
        /// </summary>
        private void ISCControllerNameChanged(object sender, EventArgs e)
        {
            string nameFormat = Properties.Resources.IndexedChildNameFormat;
            string objName = CoreUtilities.GetTranslatedNameFromType(typeof(ISCBoard));
            string controllerName = this.nameTextBox.Text;
            DataGridViewRowCollection dataGridRows = dataGridViewBoards.Rows;
            foreach (DataGridViewRow dataGridRow in dataGridRows)
            {
                // Only rows with no board object (no Tag) are renamed, so names of boards that
                // already exist are left unchanged.
                if (dataGridRow.Tag == null)
                {
                    string childName = String.Format(CultureInfo.CurrentCulture, nameFormat, objName, dataGridRow.Cells[SLOT_COLUMN_INDEX].Value, controllerName);
                    if (childName.Length > 100)
                        childName = childName.Substring(0, 100);
                    dataGridRow.Cells[NAME_COLUMN_INDEX].Value = childName;
                }
            }

            // The name is pushed to the object only while it is new; for saved controllers the
            // parent form handles the name.
            if (_controller.State == ObjectState.New)
            {
                _controller.Name = this.nameTextBox.Text;
            }
        }

        /// <summary>
        /// Handles clicks in the edit image column and opens the row's board in its own editor.
        /// </summary>
        void dataGridView_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Negative row indexes are header clicks and are ignored.
            if ((e.ColumnIndex == EDIT_COLUMN_INDEX) && (e.RowIndex >= 0))
            {
                DataGridViewRow currentRow = dataGridViewBoards.Rows[e.RowIndex];
                // A row without a Tag has no board object, so the click does nothing.
                if (currentRow.Tag != null)
                {
                    IDataServiceObject dataObject = currentRow.Tag as IDataServiceObject;
                    if (dataObject == null)
                    {
                        Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Error, "Null tag in DataGrid");
                        return;
                    }

                    // Ignore deleted objects
                    if (dataObject.MarkForDeletion == true)
                        return;

                    // Fill in all the details of the ISC Board
                    IClientComponent boardComponent = ClientComponentsManager.GetComponent(typeof(ISCBoard));
                    if (boardComponent == null)
                    {
                        Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Error, "ISCBoard component missing.");
                        return;
                    }

                    // Check permissions
                    if (false == ClientComponentsManager.TheCurrentOperator.CanDo(boardComponent.GetType().ToString(),
                                                                                  typeof(EditExecutor).ToString(),
                                                                                  dataObject.ObjectKey))
                        return;

                    // The board component edits this object in a modal dialog. Nothing is saved on
                    // close; the grid row is refreshed only when the user presses OK.
                    boardComponent.DataObjects.Add(dataObject);
                    ExecutorEventArgs eventArgs = new ExecutorEventArgs();
                    eventArgs.ModelessForm = false; // execute modal
                    eventArgs.SaveObjectOnClose = false;
                    // The executor's result is cast to DialogResult; any result other than OK
                    // leaves the row as it was.
                    DialogResult dataResult = (DialogResult)boardComponent.ExecuteVerb(typeof(EditExecutor).ToString(), eventArgs);
                    if (DialogResult.OK == dataResult)
                    {
                        this.dataGridViewBoards.SetDataServiceObject(dataObject);
                    }
                }
            }
        }

        /// <summary>
        /// Only unchecked cells are changed, and the button's enabled state comes from
        /// InitializeBoardPage.
        /// </summary>
        private void toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            DataGridViewRowCollection rows = dataGridViewBoards.Rows;
            foreach (DataGridViewRow dataGridRow in rows)
            {
                DataGridViewCheckBoxCell configuredCheckBoxCell = (DataGridViewCheckBoxCell)dataGridRow.Cells[CONFIGURED_COLUMN_INDEX];
                // FormattedValue is read rather than Value, because an unset cell Value can be
                // null, which the bool cast could not handle.
                if ((bool)configuredCheckBoxCell.FormattedValue == false)
                {
                    configuredCheckBoxCell.Value = true;
                }
            }
            // Commits the changed values to a cell that is currently being edited, so the grid
            // shows the new state.
            dataGridViewBoards.RefreshEdit();
        }

        /// <summary>
        /// Mirrors Select All: only checked cells are cleared.
        /// </summary>
        private void toolStripButtonDeselectAll_Click(object sender, EventArgs e)
        {
            DataGridViewRowCollection rows = dataGridViewBoards.Rows;
            foreach (DataGridViewRow dataGridRow in rows)
            {
                DataGridViewCheckBoxCell configuredCheckBoxCell = (DataGridViewCheckBoxCell)dataGridRow.Cells[CONFIGURED_COLUMN_INDEX];
                if ((bool)configuredCheckBoxCell.FormattedValue == true)
                {
                    configuredCheckBoxCell.Value = false;
                }
            }
            dataGridViewBoards.RefreshEdit();
        }

        /// <summary>
        /// Attached at the end of Load, so only changes made by the user reach this handler.
        /// </summary>
        private void checkBoxAutoDownload_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxAutoDownload.Checked == true)
            {
                // The warning is shown only when the box is ticked. The message box is
                // right-aligned with right-to-left reading when the current culture writes that
                // way.
                MessageBox.Show(Properties.Resources.ISCControllerAutoDownloadWarning
                    , Properties.Resources.ISCControllerAutoDownloadWarningTitle
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk
                    , MessageBoxDefaultButton.Button1
                    , CultureInfo.CurrentCulture.TextInfo.IsRightToLeft ? (MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading) : 0); 
            
            }
        }

        #region ISupportedCommonTabs Members

        public ICommonTab[] CommonTabs
        {
            // Builds a new array and a new StateImagesPage on every read.
            get { return new ICommonTab[] { new StateImagesPage() }; }
        }

        public System.Windows.Forms.TabControl CrossfireControlTabControl
        {
            // Hands the host the inner tab control, so the common tabs can join it.
            get { return this.TabControl; }
        }

        #endregion

        /// <summary>
        /// Wired in InitializeComponent, so it runs for templates too, even after their board tab
        /// has been removed.
        /// </summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The configured column is rebuilt on every tab switch, which keeps it in step with
            // any boards changed while the board tab was hidden.
            ClientUtilities.CommonObjectUtilities.InitializeConfigureColumn(dataGridViewBoards.Rows, typeof(ISCBoard), _controller.PartitionID, CONFIGURED_COLUMN_INDEX);
        }

        /// <summary>
        /// The board marking below runs whether disposing is true or false; only the component
        /// container depends on it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "In ISCControllerEditControl Dispose");
            // The container contains ISC boards which need explicit deletion
            // when undoing changes. Since it doesn't fit in the prestifgous
            // business logic it has to be marked as deleted in the Dispose method.
            if (_controller.Container != null)
            {
                // Counts down so the loop still visits every item if marking an item changes the
                // container.
                for (int i = _controller.Container.Count - 1; i >= 0; i--)
                {
                    // Only boards that were never saved are marked, so cancelling the editor
                    // discards them while saved boards stay.
                    if (_controller.Container[i].State == ObjectState.New)
                    {
                        _controller.Container[i].MarkForDeletion = true;
                    }
                }
            }
            // Disposes the error provider, tool tip and binding source that the container holds.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ISCControllerEditControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.components = new System.ComponentModel.Container();
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.groupBoxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxTamper = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.ISCControllerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelDownloadStatus = new System.Windows.Forms.Label();
            this.labelTamper = new System.Windows.Forms.Label();
            this.labelLastType = new System.Windows.Forms.Label();
            this.labelDCPower = new System.Windows.Forms.Label();
            this.textBoxDownloadStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelACPower = new System.Windows.Forms.Label();
            this.textBoxLastType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelEnabled = new System.Windows.Forms.Label();
            this.textBoxOnline = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelBattery = new System.Windows.Forms.Label();
            this.labelOnLine = new System.Windows.Forms.Label();
            this.labelCrashCode = new System.Windows.Forms.Label();
            this.textBoxEnabled = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelEventQueue = new System.Windows.Forms.Label();
            this.textBoxAC = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxCrashCode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxDC = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxEventQueue = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxBattery = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxNodeId = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.labelTimeZone = new System.Windows.Forms.Label();
            this.selectionTimeZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.checkBoxAutoDownload = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.textBoxIPAddress = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.selectionPort = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.NodeAddressLabel = new System.Windows.Forms.Label();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.tabPageBoards = new System.Windows.Forms.TabPage();
            this.groupBoxModules = new System.Windows.Forms.GroupBox();
            this.toolStripBoards = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeselectAll = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewBoards = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.ISCControllerErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ISCControllerHelpProvider = new System.Windows.Forms.HelpProvider();
            this.ISCControllerToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.tabPageTriggers.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ISCControllerBindingSource)).BeginInit();
            this.tabPageGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.tabPageBoards.SuspendLayout();
            this.groupBoxModules.SuspendLayout();
            this.toolStripBoards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBoards)).BeginInit();
            this.tabPageGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ISCControllerErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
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
            this.groupBoxTriggers.ExtValue = 0;
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.groupBoxStatus);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.textBoxTamper);
            this.groupBoxStatus.Controls.Add(this.labelDownloadStatus);
            this.groupBoxStatus.Controls.Add(this.labelTamper);
            this.groupBoxStatus.Controls.Add(this.labelLastType);
            this.groupBoxStatus.Controls.Add(this.labelDCPower);
            this.groupBoxStatus.Controls.Add(this.textBoxDownloadStatus);
            this.groupBoxStatus.Controls.Add(this.labelACPower);
            this.groupBoxStatus.Controls.Add(this.textBoxLastType);
            this.groupBoxStatus.Controls.Add(this.labelEnabled);
            this.groupBoxStatus.Controls.Add(this.textBoxOnline);
            this.groupBoxStatus.Controls.Add(this.labelBattery);
            this.groupBoxStatus.Controls.Add(this.labelOnLine);
            this.groupBoxStatus.Controls.Add(this.labelCrashCode);
            this.groupBoxStatus.Controls.Add(this.textBoxEnabled);
            this.groupBoxStatus.Controls.Add(this.labelEventQueue);
            this.groupBoxStatus.Controls.Add(this.textBoxAC);
            this.groupBoxStatus.Controls.Add(this.textBoxCrashCode);
            this.groupBoxStatus.Controls.Add(this.textBoxDC);
            this.groupBoxStatus.Controls.Add(this.textBoxEventQueue);
            this.groupBoxStatus.Controls.Add(this.textBoxBattery);
            this.groupBoxStatus.ExtValue = 0;
            resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.TabStop = false;
            // 
            // textBoxTamper
            // 
            this.textBoxTamper.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "TamperTroubleStatus", true));
            resources.ApplyResources(this.textBoxTamper, "textBoxTamper");
            this.textBoxTamper.Name = "textBoxTamper";
            this.textBoxTamper.ReadOnly = true;
            // 
            // ISCControllerBindingSource
            // 
            this.ISCControllerBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController);
            // 
            // labelDownloadStatus
            // 
            resources.ApplyResources(this.labelDownloadStatus, "labelDownloadStatus");
            this.labelDownloadStatus.Name = "labelDownloadStatus";
            // 
            // labelTamper
            // 
            resources.ApplyResources(this.labelTamper, "labelTamper");
            this.labelTamper.Name = "labelTamper";
            // 
            // labelLastType
            // 
            resources.ApplyResources(this.labelLastType, "labelLastType");
            this.labelLastType.Name = "labelLastType";
            // 
            // labelDCPower
            // 
            resources.ApplyResources(this.labelDCPower, "labelDCPower");
            this.labelDCPower.Name = "labelDCPower";
            // 
            // textBoxDownloadStatus
            // 
            this.textBoxDownloadStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "DownloadStatus", true));
            resources.ApplyResources(this.textBoxDownloadStatus, "textBoxDownloadStatus");
            this.textBoxDownloadStatus.Name = "textBoxDownloadStatus";
            this.textBoxDownloadStatus.ReadOnly = true;
            // 
            // labelACPower
            // 
            resources.ApplyResources(this.labelACPower, "labelACPower");
            this.labelACPower.Name = "labelACPower";
            // 
            // textBoxLastType
            // 
            this.textBoxLastType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "CurrentDownloadTask", true));
            resources.ApplyResources(this.textBoxLastType, "textBoxLastType");
            this.textBoxLastType.Name = "textBoxLastType";
            this.textBoxLastType.ReadOnly = true;
            // 
            // labelEnabled
            // 
            resources.ApplyResources(this.labelEnabled, "labelEnabled");
            this.labelEnabled.Name = "labelEnabled";
            // 
            // textBoxOnline
            // 
            this.textBoxOnline.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "OnlineStatus", true));
            resources.ApplyResources(this.textBoxOnline, "textBoxOnline");
            this.textBoxOnline.Name = "textBoxOnline";
            this.textBoxOnline.ReadOnly = true;
            // 
            // labelBattery
            // 
            resources.ApplyResources(this.labelBattery, "labelBattery");
            this.labelBattery.Name = "labelBattery";
            // 
            // labelOnLine
            // 
            resources.ApplyResources(this.labelOnLine, "labelOnLine");
            this.labelOnLine.Name = "labelOnLine";
            // 
            // labelCrashCode
            // 
            resources.ApplyResources(this.labelCrashCode, "labelCrashCode");
            this.labelCrashCode.Name = "labelCrashCode";
            // 
            // textBoxEnabled
            // 
            this.textBoxEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "EnabledStatus", true));
            resources.ApplyResources(this.textBoxEnabled, "textBoxEnabled");
            this.textBoxEnabled.Name = "textBoxEnabled";
            this.textBoxEnabled.ReadOnly = true;
            // 
            // labelEventQueue
            // 
            resources.ApplyResources(this.labelEventQueue, "labelEventQueue");
            this.labelEventQueue.Name = "labelEventQueue";
            // 
            // textBoxAC
            // 
            this.textBoxAC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "ACFailTroubleStatus", true));
            resources.ApplyResources(this.textBoxAC, "textBoxAC");
            this.textBoxAC.Name = "textBoxAC";
            this.textBoxAC.ReadOnly = true;
            // 
            // textBoxCrashCode
            // 
            this.textBoxCrashCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "CrashCodeStatus", true));
            resources.ApplyResources(this.textBoxCrashCode, "textBoxCrashCode");
            this.textBoxCrashCode.Name = "textBoxCrashCode";
            this.textBoxCrashCode.ReadOnly = true;
            // 
            // textBoxDC
            // 
            this.textBoxDC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "DcfailTroubleStatus", true));
            resources.ApplyResources(this.textBoxDC, "textBoxDC");
            this.textBoxDC.Name = "textBoxDC";
            this.textBoxDC.ReadOnly = true;
            // 
            // textBoxEventQueue
            // 
            this.textBoxEventQueue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "EventQueueStatus", true));
            resources.ApplyResources(this.textBoxEventQueue, "textBoxEventQueue");
            this.textBoxEventQueue.Name = "textBoxEventQueue";
            this.textBoxEventQueue.ReadOnly = true;
            // 
            // textBoxBattery
            // 
            this.textBoxBattery.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "BatteryTroubleStatus", true));
            resources.ApplyResources(this.textBoxBattery, "textBoxBattery");
            this.textBoxBattery.Name = "textBoxBattery";
            this.textBoxBattery.ReadOnly = true;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxNodeId);
            this.groupBox1.Controls.Add(this.labelTimeZone);
            this.groupBox1.Controls.Add(this.selectionTimeZone);
            this.groupBox1.Controls.Add(this.checkBoxAutoDownload);
            this.groupBox1.Controls.Add(this.textBoxIPAddress);
            this.groupBox1.Controls.Add(this.labelPort);
            this.groupBox1.Controls.Add(this.labelIPAddress);
            this.groupBox1.Controls.Add(this.selectionPort);
            this.groupBox1.Controls.Add(this.NodeAddressLabel);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // comboBoxNodeId
            // 
            this.comboBoxNodeId.AutoSetDropDownWidth = true;
            this.comboBoxNodeId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "NodeAddress", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.comboBoxNodeId.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxNodeId, "comboBoxNodeId");
            this.comboBoxNodeId.Name = "comboBoxNodeId";
            // 
            // labelTimeZone
            // 
            resources.ApplyResources(this.labelTimeZone, "labelTimeZone");
            this.labelTimeZone.Name = "labelTimeZone";
            // 
            // selectionTimeZone
            // 
            this.selectionTimeZone.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ISCControllerBindingSource, "TimeZoneKey", true));
            this.selectionTimeZone.EnableGroupButton = false;
            this.selectionTimeZone.EnableObjectsButton = false;
            this.selectionTimeZone.GroupWhereClause = null;
            resources.ApplyResources(this.selectionTimeZone, "selectionTimeZone");
            this.selectionTimeZone.Name = "selectionTimeZone";
            this.selectionTimeZone.ReadOnly = false;
            this.selectionTimeZone.SelectionColumns = null;
            this.selectionTimeZone.ValidPropertyList = new string[0];
            this.selectionTimeZone.WhereClause = "Enabled = 1";
            // 
            // checkBoxAutoDownload
            // 
            resources.ApplyResources(this.checkBoxAutoDownload, "checkBoxAutoDownload");
            this.checkBoxAutoDownload.DataBindings.Add(new System.Windows.Forms.Binding("CheckState", this.ISCControllerBindingSource, "AutomaticDownloadFlag", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxAutoDownload.Name = "checkBoxAutoDownload";
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.ControlChanged = true;
            this.textBoxIPAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ISCControllerBindingSource, "IPAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation));
            resources.ApplyResources(this.textBoxIPAddress, "textBoxIPAddress");
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.ISCControllerToolTip.SetToolTip(this.textBoxIPAddress, resources.GetString("textBoxIPAddress.ToolTip"));
            this.textBoxIPAddress.ValidateIPAddress = true;
            // 
            // labelPort
            // 
            resources.ApplyResources(this.labelPort, "labelPort");
            this.labelPort.Name = "labelPort";
            // 
            // labelIPAddress
            // 
            resources.ApplyResources(this.labelIPAddress, "labelIPAddress");
            this.labelIPAddress.Name = "labelIPAddress";
            // 
            // selectionPort
            // 
            this.selectionPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ISCControllerBindingSource, "CommPortKey", true));
            this.selectionPort.GroupWhereClause = null;
            resources.ApplyResources(this.selectionPort, "selectionPort");
            this.selectionPort.MaximumSize = new System.Drawing.Size(0, 22);
            this.selectionPort.MinimumSize = new System.Drawing.Size(192, 22);
            this.selectionPort.Name = "selectionPort";
            this.selectionPort.ReadOnly = false;
            this.selectionPort.SelectionColumns = null;
            this.selectionPort.ValidPropertyList = new string[0];
            this.selectionPort.WhereClause = "ConnectionType = ?";
            this.selectionPort.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionPort_SelectionPressedHandler);
            // 
            // NodeAddressLabel
            // 
            resources.ApplyResources(this.NodeAddressLabel, "NodeAddressLabel");
            this.NodeAddressLabel.Name = "NodeAddressLabel";
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.tabPageGeneral);
            this.TabControl.Controls.Add(this.tabPageBoards);
            this.TabControl.Controls.Add(this.tabPageTriggers);
            this.TabControl.Controls.Add(this.tabPageGroups);
            this.TabControl.Controls.Add(this.tabPageStatus);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
            // 
            // tabPageBoards
            // 
            this.tabPageBoards.Controls.Add(this.groupBoxModules);
            resources.ApplyResources(this.tabPageBoards, "tabPageBoards");
            this.tabPageBoards.Name = "tabPageBoards";
            this.tabPageBoards.UseVisualStyleBackColor = true;
            // 
            // groupBoxModules
            // 
            resources.ApplyResources(this.groupBoxModules, "groupBoxModules");
            this.groupBoxModules.Controls.Add(this.toolStripBoards);
            this.groupBoxModules.Controls.Add(this.dataGridViewBoards);
            this.groupBoxModules.Name = "groupBoxModules";
            this.groupBoxModules.TabStop = false;
            // 
            // toolStripBoards
            // 
            this.toolStripBoards.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBoards.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSelectAll,
            this.toolStripButtonDeselectAll});
            resources.ApplyResources(this.toolStripBoards, "toolStripBoards");
            this.toolStripBoards.Name = "toolStripBoards";
            // 
            // toolStripButtonSelectAll
            // 
            resources.ApplyResources(this.toolStripButtonSelectAll, "toolStripButtonSelectAll");
            this.toolStripButtonSelectAll.Name = "toolStripButtonSelectAll";
            // 
            // toolStripButtonDeselectAll
            // 
            resources.ApplyResources(this.toolStripButtonDeselectAll, "toolStripButtonDeselectAll");
            this.toolStripButtonDeselectAll.Name = "toolStripButtonDeselectAll";
            // 
            // dataGridViewBoards
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBoards.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewBoards.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBoards.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewBoards.InvalidValueText = null;
            resources.ApplyResources(this.dataGridViewBoards, "dataGridViewBoards");
            this.dataGridViewBoards.Name = "dataGridViewBoards";
            this.dataGridViewBoards.OutOfRangeErrorText = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBoards.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewBoards.RowHeadersVisible = false;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = 0;
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // ISCControllerErrorProvider
            // 
            this.ISCControllerErrorProvider.ContainerControl = this;
            // 
            // ISCControllerEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.leftToolStripPanel);
            this.Controls.Add(this.rightToolStripPanel);
            this.Controls.Add(this.topToolStripPanel);
            this.Controls.Add(this.bottomToolStripPanel);
            this.Name = "ISCControllerEditControl";
            resources.ApplyResources(this, "$this");
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ISCControllerBindingSource)).EndInit();
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TabControl.ResumeLayout(false);
            this.tabPageBoards.ResumeLayout(false);
            this.tabPageBoards.PerformLayout();
            this.groupBoxModules.ResumeLayout(false);
            this.groupBoxModules.PerformLayout();
            this.toolStripBoards.ResumeLayout(false);
            this.toolStripBoards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBoards)).EndInit();
            this.tabPageGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ISCControllerErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Bound to IPAddress with OnValidation, so the object is updated only when the box
        /// validates.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxIPAddress;
        private Label labelIPAddress;
        private Label labelOnLine;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxOnline;
        /// <summary>
        /// Bound with DataSourceUpdateMode.Never. Saving writes NodeAddress back, and templates
        /// clear this binding.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxNodeId;
        /// <summary>
        /// Bound to AutomaticDownloadFlag with OnPropertyChanged, so each click updates the object
        /// at once.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxAutoDownload;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxEnabled;
        private Label labelEnabled;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxAC;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDC;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBattery;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxTamper;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxEventQueue;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxCrashCode;
        private Label labelDownloadStatus;
        private Label labelLastType;
        private Label labelEventQueue;
        private Label labelCrashCode;
        private Label labelBattery;
        private Label labelTamper;
        private Label labelACPower;
        private Label labelDCPower;
        /// <summary>
        /// Like the other status boxes, it is read-only and marked as live data in the constructor.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDownloadStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxLastType;
      
        private TabPage tabPageTriggers;
        /// <summary>
        /// Removed in LoadTemplateEditor along with the status and trigger tabs.
        /// </summary>
        private TabPage tabPageBoards;
        private TabPage tabPageStatus;

        private System.Windows.Forms.GroupBox groupBoxModules;
        /// <summary>
        /// Rows hold board objects in their Tag; rows with no Tag are the unnamed slots that the
        /// name handler renames.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewBoards;

        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// Bound to TimeZoneKey and filtered by the WhereClause set in InitializeComponent. Load
        /// disables it for existing enabled controllers.
        /// </summary>
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionTimeZone;
        private Label labelTimeZone;
        /// <summary>
        /// Removed for templates and for new controllers; otherwise its groups load each time the
        /// tab is entered.
        /// </summary>
        private TabPage tabPageGroups;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxStatus;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
        /// <summary>
        /// Returned to the host through ComponentHelpProvider.
        /// </summary>
        private HelpProvider ISCControllerHelpProvider;
        private ToolStrip toolStripBoards;
        /// <summary>
        /// Its Click handler is attached in the constructor, and InitializeBoardPage sets whether
        /// it is enabled.
        /// </summary>
        private ToolStripButton toolStripButtonSelectAll;
        private ToolStripButton toolStripButtonDeselectAll;
    }
}
