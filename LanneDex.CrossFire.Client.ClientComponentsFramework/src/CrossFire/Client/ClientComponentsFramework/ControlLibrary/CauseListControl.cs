/*
 * Defines a WinForms user control that shows, for one server object identified by an ObjectKey,
 * the causes reported by the event server, a read-only state summary, and a column of buttons
 * bound to manual action executors, together with a small EventArgs type that carries an
 * ObjectKey. On load it registers asynchronous server callbacks for cause-list and object-change
 * notifications on that key, then fills the list through a GetCauseList service request. Callbacks
 * are marshalled to the UI thread with BeginInvoke before the list or the state text is rebuilt.
 * Key, and PropertyName, must be set before the control loads, and Key before StatePropertyNames
 * or ManualActionExecutors is assigned, because those setters read the key at once. Right-clicking
 * a single row whose cause came from a manual action opens that action's context menu, and every
 * reload of the list re-evaluates whether the button at UNLATCHINDEX is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Reflection;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;


namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{    
    /// <summary>
    /// This class is required to be passed back to the cause list party so it can use it.
    /// </summary>
    public class SourceKeyEventArgs : EventArgs
    {
        /// <summary>
        /// Private member for the ObjectKey of the opject that the action refers to
        /// </summary>
        ObjectKey _sourceKey;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sourceKey"></param>
        public SourceKeyEventArgs(ObjectKey sourceKey)
		{
			_sourceKey = sourceKey;
		}

        /// <summary>
		/// Accessor for the source key
		/// </summary>
		public ObjectKey SourceKey
		{
			get
			{
				return _sourceKey;
			}
		}		
    }
    
    /// <summary>
    /// This is a user control which displays a list of causes which are currently
    /// affecting the device.
    /// </summary>
    public class CauseListControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Executors supplied through ManualActionExecutors; the button at index i in _buttons runs
        /// the executor at index i when clicked.
        /// </summary>
        private ManualActionExecutor[] _manualActions;
        /// <summary>
        /// Buttons built by the ManualActionExecutors setter, in the same order as the executors;
        /// stays null until that setter runs with a non-null array and a client component is found.
        /// </summary>
        private Button[] _buttons;

        /// <summary>
        /// Tracing
        /// </summary>
        static TraceSwitch _trace = new TraceSwitch("Cause List Control", "Trace Switch for the cause list control");

        /// <summary>
        /// Identifies the monitored object; used for callback registration, the GetCauseList
        /// request, the state lookup and reflection on its ClassType.
        /// </summary>
        ObjectKey _key;
        /// <summary>
        /// Sent with the key to GetCauseList, and also used to find the property whose enum type
        /// names the state shown in state rows.
        /// </summary>
        string _propertyName;
        /// <summary>
        /// Names of properties on the keyed object whose translated values are joined into the
        /// state box by FormatStateText.
        /// </summary>
        string[] _statePropertyNames;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView causeListView;
        private System.Windows.Forms.ColumnHeader Cause;
        private System.Windows.Forms.ColumnHeader Action;
        private System.Windows.Forms.ColumnHeader DateTime;
        private System.Windows.Forms.ColumnHeader Priority;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox stateBox;
        private System.Windows.Forms.Label stateLabel;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;

        /// <summary>
        /// Position in Buttons of the button whose Enabled flag follows whether a latch cause is
        /// listed; 3 means the fourth button.
        /// </summary>
        private int UNLATCHINDEX = 3;
        /// <summary>
        /// Constructor
        /// </summary>
        public CauseListControl()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add the event handler to the mouse click for this control
            causeListView.MouseClick += new MouseEventHandler(causeListView_MouseClick);

			// F1 help on the control opens the Cause_List topic, with MainHelp.chm under the help
			// folder as the help file.
			helpProvider.SetHelpKeyword(this, "MonitoringStation.chm::/Cause_List.htm");
			helpProvider.HelpNamespace = "help\\MainHelp.chm";
			helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProvider.SetShowHelp(this, true);

            // Right-to-left layout handling is applied only when the control is not in design
            // mode.
            if (!DesignMode)
            {
                LanneDex.CrossFire.Common.Shared.Utilities.HandleRightToLeftLayout(this);
            }
        }

        /// <summary>
        /// Handle the OnLoad event for the cause list control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // A RemotingException from registration or from the first load leaves the control
            // disabled, but base.OnLoad still runs afterwards.
            try
            {
                // Nothing is registered or loaded in the designer, where no server connection is
                // expected.
                if (DesignMode)
                    return;

                // Cause-list change notifications for _key are delivered asynchronously to
                // causeListChangedProxy_CauseListChanged, which is not on the UI thread, hence the
                // BeginInvoke there.
                ClientServerConnection.Instance.RegisterObjectKeyClientCallback(LanneDex.CrossFire.Common.Objects.RouterUtilities.ProxyApplicationServer.ApplicationServerUri, typeof(CauseListChangedEventArgs), _key, new EventHandler(causeListChangedProxy_CauseListChanged), NotificationReturn.Async, null);
                // Property-change notifications for the same key drive the state box through
                // state_ObjectChanged.
                ClientServerConnection.Instance.RegisterObjectKeyClientCallback(LanneDex.CrossFire.Common.Objects.RouterUtilities.ProxyApplicationServer.ApplicationServerUri, typeof(ObjectChangedEventArgs), _key, new EventHandler(state_ObjectChanged), NotificationReturn.Async, null);

                // Initial fill; later fills come only from the callbacks or from a context menu
                // closing.
                LoadCauseList();
            }
            catch (System.Runtime.Remoting.RemotingException)
            {
                this.Enabled = false;
            }

            base.OnLoad(e);            
        }

        /// <summary>
        /// Unregisters both callbacks once the window handle is gone, so later notifications are
        /// not routed to a control that can no longer BeginInvoke; any exception from unregistering
        /// is ignored.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            try
            {
                // A new EventHandler for the same instance and method compares equal to the one
                // passed at registration, which is what lets a fresh delegate identify it.
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(CauseListChangedEventArgs), new EventHandler(causeListChangedProxy_CauseListChanged));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(state_ObjectChanged));
            }
            catch
            {
            }
        }

        public string[] StatePropertyNames
        {
            get
            {
                return _statePropertyNames;
            }
            // Assigning the names immediately rebuilds the state text, so Key must already be set
            // and the value must not be null.
            set
            {
                _statePropertyNames = value;
                FormatStateText();
            }
        }

        public ObjectKey Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
            set
            {
                _propertyName = value;
            }
        }

        public Button[] Buttons
        {
            get
            {
                return _buttons;
            }
            set
            {
                _buttons = value;
            }
        }

        public ManualActionExecutor[] ManualActionExecutors
        {
            get
            {
                return _manualActions;
            }
            set
            {
                _manualActions = value;
                // A null array only stores null; no buttons are created or removed.
                if (_manualActions != null)
                {
                    // The client component is looked up by the key's class type, so Key must be
                    // assigned before this setter; if no component is found no buttons are built.
                    IClientComponent cc = ClientComponentsManager.GetComponent(_key.ClassType);

                    if (cc != null)
                    {
                        // Registers the monitored key with the component, which is also handed to
                        // each executor below.
                        cc.DataObjectKeys.Add(_key);

                        Button[] buttonArray = new Button[_manualActions.Length];
                        // Characters already taken as access keys by earlier buttons, so that each
                        // button gets a distinct mnemonic where possible.
                        List<string> accessKey = new List<string>();
                        for (int i = 0; i < buttonArray.Length; i++)
                        {
                            Button b = new Button();
                            
                            _manualActions[i].ClientComponent = cc;
                            int accessIndex = -1;
                            // Takes the first character of the display name not already claimed;
                            // the comparison is an exact string match on that single character.
                            for (int j = 0; j < _manualActions[i].DisplayName.Length; j++)
                            {
                                string lowerString = _manualActions[i].DisplayName[j].ToString();

                                if (!accessKey.Contains(lowerString))
                                {
                                    accessKey.Add(lowerString);
                                    accessIndex = j;
                                    break;
                                }
                            }

                            string newString = string.Empty;
                            // Example with names Acknowledge, Accept, Unlatch: the first gets
                            // index 0 and becomes &Acknowledge; for the second A is taken and c is
                            // free, so index 1 gives A&ccept; the third gets &Unlatch.
                            if (accessIndex == 0)
                            {
                                newString = "&" + _manualActions[i].DisplayName;
                            }
                            else if (accessIndex == -1)
                            {
                                // Every character was already used, or the name is empty, so the
                                // label gets no mnemonic.
                                newString = _manualActions[i].DisplayName;
                            }
                            else
                            {
                                int labelLength = _manualActions[i].DisplayName.Length;
                                string startString = _manualActions[i].DisplayName.Substring(0, accessIndex);
                                // The second substring is the rest of the name from accessIndex
                                // on, so the ampersand is inserted just before the chosen
                                // character.
                                string endString = _manualActions[i].DisplayName.Substring(accessIndex, labelLength - startString.Length);
                                newString = string.Format("{0}&{1}", startString, endString);
                            }

                            b.AutoEllipsis = true;
                            b.Text = newString;
                            b.Click += _manualActions[i].Execute;
                            // A button is enabled initially from its executor's ShowOnContextMenu
                            // flag; LoadCauseList may later override the unlatch button.
                            b.Enabled = _manualActions[i].ShowOnContextMenu;
                            
                            buttonArray[i] = b;
                        }

                        accessKey.Clear();

                        // One AutoSize row is added per button, each in column 0 at row i, and tab
                        // order starts at 1.
                        this.tableLayoutPanelButtons.RowStyles.Clear();

                        for (int i = 0; i < buttonArray.Length; i++)
                        {
                            Button b = buttonArray[i];
                            b.Location = new Point(3, 3);
                            b.Dock = DockStyle.Top;
                            b.TabIndex = i + 1;    
                            RowStyle rs = new RowStyle(SizeType.AutoSize);                            
							this.tableLayoutPanelButtons.RowStyles.Add(rs);
							this.tableLayoutPanelButtons.Controls.Add(b, 0, i);
                        }

                        // Published through the property so LoadCauseList can find the unlatch
                        // button by position.
                        this.Buttons = buttonArray;
                    }
                }
            }
        }

        /// <summary>
        /// Handle the mouse click for the cause list control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void causeListView_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // if we are in design mode, just ignore the mouse click
            if (DesignMode)
                return;

            // Check if right mouse button
            if (e.Button != MouseButtons.Right || 1 != causeListView.SelectedItems.Count)
                return;

            // Get the client component for the manual action
            IClientComponent clientComponent = ClientComponentsManager.GetComponent(typeof(ManualAction));

            // Only causes whose SourceType is ManualAction lead to a menu; state rows carry no key
            // in their Tag and are skipped by the null check below.
            if (clientComponent != null)
            {
                // Get the selected item in the list view, should only be one
                if (0 < causeListView.SelectedItems.Count)
                {
                    // Get the object key from the tag for the item
                    ObjectKey objectKey = causeListView.SelectedItems[0].Tag as ObjectKey;

                    // Check if we could get the object key
                    if (objectKey != null)
                    {
                        // Get the cause object from the object key
                        IActionItem causeObject = ClientServerConnection.Instance.FindObject(objectKey) as IActionItem;

                        // Check if we got the cause object and the source was a manual 
                        if (causeObject != null && causeObject.SourceType == typeof(ManualAction))
                        {
                            // Get the manual action using the source id from the cause object
                            ManualAction ma = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(ManualAction), causeObject.SourceID)) as ManualAction;

                            // Check if manual action object was found
                            if (ma != null)
                            {
                                // Add the manual action key to the client components
                                clientComponent.DataObjectKeys.Add(ma.ObjectKey);
                            }
                            else // manual action not found, use prefetch
                            {
                                // Generate object key for the manual action
                                clientComponent.DataObjectKeys.Add(new ObjectKey(typeof(ManualAction), causeObject.SourceID));
                            }

                            // Get the context menu for the manual action client component
                            ContextMenuStrip menu = clientComponent.ComponentMenu;

                            // Check if we got it 
                            if (menu != null)
                            {
                                // The handler disposes the menu and reloads the list once it
                                // closes; it is attached each time a menu is shown.
                                menu.Closed += new ToolStripDropDownClosedEventHandler(contextMenu_Closed);

                                // Show the context menu and display to the operator
                                menu.Show(causeListView, e.Location);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method to handle the closed event for the context menu in the control to dispose it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Disposal is deferred with BeginInvoke so the menu is not disposed while its own
            // Closed event is still being raised.
            BeginInvoke(new EventHandler(OnMenuClosed), new object[] { sender, EventArgs.Empty });
        }


        private void OnMenuClosed(object sender, EventArgs args)
        {
            (sender as ContextMenuStrip).Dispose();

            // Removed is false, so the list is cleared and reloaded, showing any change made by
            // the action picked from the menu.
            UpdateCauseList(new CauseListChangedEventArgs(null, false));
        }


        /// <summary>
        /// This method is called when the cause list has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void causeListChangedProxy_CauseListChanged(object sender, EventArgs e)
        {
            // InvalidOperationException is swallowed, as BeginInvoke raises it when the list view
            // has no window handle, for example before creation or during teardown.
            try
            {
                if (!IsDisposed)
                {
                    // The event args are cast to CauseListChangedEventArgs here; their Removed
                    // flag decides in UpdateCauseList whether the list is refilled or left empty.
                    causeListView.BeginInvoke(new UpdateCauseListDelegate(UpdateCauseList), new object[] { (CauseListChangedEventArgs)e });
                }
            }
            catch (InvalidOperationException)
            {
            }

        }

        private void state_ObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    // Hands the change to the UI thread, where UpdateStateText checks whether any
                    // state property was among those changed.
                    causeListView.BeginInvoke(new UpdateStateDelegate(UpdateStateText), new object[] { (ObjectChangedEventArgs)e });
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Just updates the state box if one of the properties has changed
        /// </summary>
        /// <param name="e"></param>
        private void UpdateStateText(ObjectChangedEventArgs e)
        {
            // Returns after the first match, so the state text is rebuilt at most once per
            // notification however many properties changed.
            for (int i = 0; i < e.ChangedProperties.Length; i++)
            {
                    LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs pcea = e.ChangedProperties.GetValue(i) as LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs;
                    foreach(string change in _statePropertyNames)
                    {
                        // The Enabled check sits inside the loop over state names, so it is
                        // reached only when at least one state property name is set.
                        if (pcea.Property == change || pcea.Property == "Enabled")
                        {
                            FormatStateText();
                            return;
                        }
                    }
            }
            return; // no state changes in list handled
        }

        private void FormatStateText()
        {

            // If the keyed object cannot be found the existing text is left untouched.
            IDataServiceObject dso = ClientServerConnection.Instance.FindObject(_key) as IDataServiceObject;
            if (dso != null)
            {
                stateBox.Text = string.Empty;
                foreach (string propertyChanged in _statePropertyNames)
                {
                    try
                    {
                        // Looks the property up case-insensitively on the key's class type; an
                        // unknown name yields an empty array, so indexing it raises the
                        // IndexOutOfRangeException caught below.
                        PropertyInfo pi = _key.ClassType.GetMember(propertyChanged, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)[0] as PropertyInfo;
                        // The resource id is the property's type name, an underscore and the
                        // current value's text, so a value V of a property typed T is looked up as
                        // T_V.
                        string stateProperty = CoreUtilities.GetTranslatedStringFromResourceId(_key.ClassType, pi.PropertyType.Name + "_" + dso.Property[propertyChanged].ToString());

                        // We only want to show one state in and if the name is "unknown" the acknlowledged property is has not
                        // been set but other properties might be. The purpose of having a "unknown" state for the acknowledged
                        // property is as a dummy state for when no actions are sent, which doesn't have any state itself.
                        if (propertyChanged != "Acknowledged" || stateProperty != "Unknown")
                        {
                            // Values are comma-separated; with two names translating to X and Y
                            // and the object enabled, the box reads "X, Y (Enabled)".
                            stateBox.Text += 0 == stateBox.Text.Length ? stateProperty : ", " + stateProperty;
                        }
                    }
                    catch (ArgumentException)
                    {
                        Trace.WriteLineIf(_trace.TraceError, "The property supplied is no longer valid for the object");
                    }
                    catch (IndexOutOfRangeException)
                    {
                        Trace.WriteLineIf(_trace.TraceError, "There are no items for the object");
                    }
                }
                try
                {
                    // Appends the translated Enabled or Disabled word in brackets; an
                    // ArgumentException here leaves the text without that suffix.
                    string equipState = (bool)dso.Property["Enabled"] ? ResourceMgr.GetStringFromResourceId("Enabled") : ResourceMgr.GetStringFromResourceId("Disabled");
                    stateBox.Text += string.Format(CultureInfo.CurrentCulture, " ({0})", equipState);
                }
                catch (ArgumentException)
                {
                }
            }
        }

        /// <summary>
        /// This method updates the list view in the control when the cause list has changed
        /// </summary>
        /// <param name="e"></param>
        private void UpdateCauseList(CauseListChangedEventArgs e)
        {
            // Clear all items in the list view
            causeListView.Items.Clear();

            // When Removed is true the list is left empty and the unlatch button is not
            // re-evaluated.
            if (!e.Removed)
            {
                LoadCauseList();
            }
        }

        /// <summary>
        /// Load in all of the causes that apply
        /// </summary>
        private void LoadCauseList()
        {
            // Asks the event server for the causes of this key and property; a result that is null
            // or not a collection of CauseListItem leaves the list empty and the buttons
            // unchanged.
            ICollection<CauseListItem> collection = ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", new object[] { _key, _propertyName }).OperationResult as ICollection<CauseListItem>;
            if (collection != null)
            {
                // Both flags are gathered across all items and used after the loop to enable or
                // disable the unlatch button.
                bool latchexists = false;
                bool toggleexists = false;
                foreach (CauseListItem cli in collection)
                {
                    try
                    {
                        string changetype = cli.SourceObjectName;
                        string action = string.Empty;
                        // Times are shown in local time with the current culture, priorities with
                        // the invariant culture.
                        string dateTimeString = cli.ActionOccurred.ToLocalTime().ToString(CultureInfo.CurrentCulture.DateTimeFormat);
                        string prioString = cli.Priority.ToString(CultureInfo.InvariantCulture);
                        // Items carrying an action item key are action rows; items without one are
                        // either state rows, with priority -1, or rows named from ActionTypeName
                        // alone.
                        if (cli.ActionItemKey != null)
                        {
                            // we have got a specifc action in the list so get it and display it
                            IActionItem ai = ClientServerConnection.Instance.FindObject(cli.ActionItemKey) as IActionItem;
                            if (ai != null)
                            {
                                IActionExecutor ae = ai.ActionObject as IActionExecutor;
                                // If the action item or its executor is found but the executor has
                                // no configuration type, the action column stays empty.
                                if (ae != null && ae.ConfigurationType != null && ae.ConfigurationType.Length > 0)
                                {
                                    if (ae is ToggleEvent)
                                    {
                                        // Always display toggle event messages as toggle event.
                                        action = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[cli.ActionTypeName]);

                                        toggleexists = true;
                                    }
                                    else if (ae is LatchEvent)
                                    {
                                        // Always display latch event messages as latch event. 
                                        action = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[ae.ConfigurationType]);
                                        latchexists = true;
                                    }
                                    else
                                    {
                                        action = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[ae.ConfigurationType]);
                                        // Any other executor whose configuration type translates
                                        // to the same name as LatchEvent also counts as a latch.
                                        if (action == CoreUtilities.GetTranslatedNameFromType(typeof(LatchEvent)) && !latchexists)
                                        {
                                            // Always display latch event messages as latch event. 
                                            latchexists = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The action item is not available locally, so the name comes from
                                // the item's type name, with the same latch name test.
                                action = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[cli.ActionTypeName]);
                                if (action == CoreUtilities.GetTranslatedNameFromType(typeof(LatchEvent)) && !latchexists)
                                {
                                    latchexists = true;
                                }
                            }
                            changetype = cli.SourceObjectName;
                        }
                        else
                        {
                            // A priority of -1 marks the object's current state rather than an
                            // action, so date and priority are blank and the cause column shows
                            // the default state text.
                            if (-1 == cli.Priority)
                            {
                                // Null could be because it is a state, so use that.
                                dateTimeString = string.Empty;
                                prioString = string.Empty;
                                changetype = Resources.DefaultState;
                                try
                                {
                                    // OriginalValue is read as an integer and mapped to its enum
                                    // member name on the property's type; for example 2 on a type
                                    // T whose value 2 is named N gives the resource id T_N.
                                    int state = Convert.ToInt32(cli.OriginalValue, CultureInfo.InvariantCulture);
                                    PropertyInfo pi = _key.ClassType.GetMember(_propertyName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)[0] as PropertyInfo;
                                    action = CoreUtilities.GetTranslatedStringFromResourceId(_key.ClassType, pi.PropertyType.Name + "_" + System.Enum.GetName(pi.PropertyType, state));
                                }
                                catch (ArgumentException)
                                {
                                    // A value that is not an integer, or a type that is not an
                                    // enum, falls back to showing the raw original value.
                                    action = cli.OriginalValue;
                                    Trace.WriteLineIf(_trace.TraceError, "The state code is formatted incorrectly");
                                }
                                catch (FormatException)
                                {
                                    action = cli.OriginalValue;
                                    Trace.WriteLineIf(_trace.TraceError, "The state code is formatted incorrectly");
                                }
                            }
                            else
                            {
                                try
                                {
                                    action = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[cli.ActionTypeName]);
                                }
                                catch
                                {
                                    // Any failure to resolve or translate the type name falls back
                                    // to the raw ActionTypeName.
                                    action = cli.ActionTypeName;
                                }
                            }
                        }

                        ListViewItem item = new ListViewItem(new string[] { changetype, action, dateTimeString, prioString });
                        // The row's tag holds the action item key, which the right-click handler
                        // reads; state rows get null.
                        item.Tag = cli.ActionItemKey;

                        // Each item is inserted at the top, so rows appear in the reverse of the
                        // order the server returned them.
                        causeListView.Items.Insert(0, item);
                    }
                    catch (Exception)
                    {
                        // do nothing just catch this incase the cause is badly written
                    }
                }
                // The unlatch button is addressed by position, so this only works when the manual
                // action executors put the unlatch action at index UNLATCHINDEX. Buttons is null
                // until ManualActionExecutors has been set, and then no button is updated.
                if (Buttons != null && Buttons.Length > UNLATCHINDEX)
                {
                    // Without a toggle event the latch flag gathered in the loop decides the
                    // button directly.
                    if (!toggleexists)
                    {
                        Buttons[UNLATCHINDEX].Enabled = latchexists;
                    }
                    else
                    {
                        // When a toggle event is present, latchexists is not used. Instead the
                        // rendered rows are searched for a latch row. This compares against the
                        // translated latch event name.
                        bool found = false;
                        // Only four-column rows whose Action text equals the translated LatchEvent
                        // name count as latches.
                        foreach (ListViewItem lvi in causeListView.Items)
                        {
                            // This method should find all latch even items whether they have actions or not
                            if (lvi.SubItems.Count == 4 && String.Compare(lvi.SubItems[1].Text, CoreUtilities.GetTranslatedNameFromType(typeof(LatchEvent))) == 0)
                            {
                                found = true;
                                break;
                            }
                        }
                        // The button is disabled when no such row is found, even if a latch
                        // executor set latchexists earlier.
                        Buttons[UNLATCHINDEX].Enabled = found;
                    }
                }
            }
        }

        /// <summary>
        /// Typed signature used to pass the cause-list arguments through BeginInvoke to
        /// UpdateCauseList.
        /// </summary>
        delegate void UpdateCauseListDelegate(CauseListChangedEventArgs e);

        /// <summary>
        /// Typed signature used to pass the object-change arguments through BeginInvoke to
        /// UpdateStateText.
        /// </summary>
        delegate void UpdateStateDelegate(ObjectChangedEventArgs args);

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Both callbacks are unregistered whatever the value of disposing, matching the
            // unregistration done when the handle is destroyed.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(CauseListChangedEventArgs), new EventHandler(causeListChangedProxy_CauseListChanged));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(state_ObjectChanged));
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CauseListControl));
            this.causeListView = new System.Windows.Forms.ListView();
            this.Cause = new System.Windows.Forms.ColumnHeader();
            this.Action = new System.Windows.Forms.ColumnHeader();
            this.DateTime = new System.Windows.Forms.ColumnHeader();
            this.Priority = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.stateLabel = new System.Windows.Forms.Label();
            this.stateBox = new System.Windows.Forms.TextBox();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // causeListView
            // 
            this.causeListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            resources.ApplyResources(this.causeListView, "causeListView");
            this.causeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Cause,
            this.Action,
            this.DateTime,
            this.Priority});
            this.causeListView.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.causeListView.FullRowSelect = true;
            this.causeListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.causeListView.MultiSelect = false;
            this.causeListView.Name = "causeListView";
            this.causeListView.ShowGroups = false;
            this.helpProvider.SetShowHelp(this.causeListView, ((bool)(resources.GetObject("causeListView.ShowHelp"))));
            this.causeListView.UseCompatibleStateImageBehavior = false;
            this.causeListView.View = System.Windows.Forms.View.Details;
            // 
            // Cause
            // 
            resources.ApplyResources(this.Cause, "Cause");
            // 
            // Action
            // 
            resources.ApplyResources(this.Action, "Action");
            // 
            // DateTime
            // 
            resources.ApplyResources(this.DateTime, "DateTime");
            // 
            // Priority
            // 
            resources.ApplyResources(this.Priority, "Priority");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.stateLabel);
            this.groupBox1.Controls.Add(this.stateBox);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.helpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // stateLabel
            // 
            resources.ApplyResources(this.stateLabel, "stateLabel");
            this.stateLabel.Name = "stateLabel";
            this.helpProvider.SetShowHelp(this.stateLabel, ((bool)(resources.GetObject("stateLabel.ShowHelp"))));
            // 
            // stateBox
            // 
            this.stateBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.stateBox, "stateBox");
            this.stateBox.Name = "stateBox";
            this.stateBox.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.stateBox, ((bool)(resources.GetObject("stateBox.ShowHelp"))));
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Controls.Add(this.tableLayoutPanelButtons);
            this.panelButtons.Name = "panelButtons";
            this.helpProvider.SetShowHelp(this.panelButtons, ((bool)(resources.GetObject("panelButtons.ShowHelp"))));
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            this.helpProvider.SetShowHelp(this.tableLayoutPanelButtons, ((bool)(resources.GetObject("tableLayoutPanelButtons.ShowHelp"))));
            this.tableLayoutPanelButtons.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // CauseListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.causeListView);
            this.Controls.Add(this.groupBox1);
            this.MinimumSize = new System.Drawing.Size(0, 330);
            this.Name = "CauseListControl";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.panelButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
