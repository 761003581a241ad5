using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.Remoting;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.AssaAbloyClient.Properties;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    /// <summary>
    /// Cause List Control
    /// </summary>
    public partial class AssaAbloyCauseListControl : UserControl
    {
        /// <summary>
        /// Shared by every instance of the control, so one switch setting gates all of its error
        /// tracing.
        /// </summary>
        private static readonly TraceSwitch _trace = new TraceSwitch("Cause List Control", "Trace Switch for the cause list control");

        /// <summary>
        /// Operation manual actions
        /// </summary>
        private ManualActionExecutor[] _manualActions;

        /// <summary>
        /// Names of the state related properties
        /// </summary>
        private string[] _statePropertyNames;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="AssaAbloyCauseListControl"/> class.
        /// </summary>
        public AssaAbloyCauseListControl()
        {
            // The designer controls must exist before the click handler is attached to
            // causeListView.
            this.InitializeComponent();
            this.causeListView.MouseClick += new MouseEventHandler(this.CauseListView_MouseClick);

            // This CauseListControl is never added to the form; the help settings below are
            // applied to it rather than to this control.
            CauseListControl causeListControl = new CauseListControl();
            this.helpProvider.SetHelpKeyword(causeListControl, "Configuration.chm::Events/Cause_List.htm");
            this.helpProvider.HelpNamespace = @"help\Configuration.chm";
            this.helpProvider.SetHelpNavigator(causeListControl, HelpNavigator.Topic);
            this.helpProvider.SetShowHelp(causeListControl, true);

            // DesignMode is still false inside a constructor, so in practice this layout
            // adjustment also runs at design time.
            if (!this.DesignMode)
            {
                Utilities.HandleRightToLeftLayout(this);
            }
        }
        #endregion

        /// <summary>
        /// Gets or Sets the state texts based on the property names (CR2596)
        /// </summary>
        public string[] StatePropertyNames
        {
            get { return _statePropertyNames; }
            // Setting the names immediately rebuilds the state text, so Key must already be set;
            // with a null Key, FormatStateText fails when it looks up the object.
            set { _statePropertyNames = value; this.FormatStateText(); }
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        public ObjectKey Key { get; set; }

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public string PropertyName { get; set; }

        /// <summary>
        /// Gets or sets the buttons.
        /// </summary>
        /// <value>The buttons.</value>
        public System.Windows.Forms.Button[] Buttons { get; set; }

        /// <summary>
        /// Gets or sets the manual action executors.
        /// </summary>
        public ManualActionExecutor[] ManualActionExecutors
        {
            get { return this._manualActions; }
            set { this._manualActions = value; }
        }

        #endregion

        #region Events

        #region Form Events

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.UserControl.Load"></see> event.
        /// </summary>
        /// <param name="e">The <see cref="T:System.EventArgs"></see> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Both registrations and the first load talk to the server; a RemotingException from
            // any of them disables the whole control instead of showing a partial list.
            try
            {
                if (this.DesignMode)
                {
                    return;
                }

                // Register for cause list change notifications
                ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                    RouterUtilities.ProxyApplicationServer.ApplicationServerUri,
                    typeof(CauseListChangedEventArgs),
                    this.Key,
                    new EventHandler(this.causeListChangedProxy_CauseListChanged),
                    NotificationReturn.Async,
                    null);

                // Register for object change notifications
                ClientServerConnection.Instance.RegisterObjectKeyClientCallback(
                    RouterUtilities.ProxyApplicationServer.ApplicationServerUri,
                    typeof(ObjectChangedEventArgs),
                    this.Key,
                    new EventHandler(this.state_ObjectChanged),
                    NotificationReturn.Async,
                    null);

                // The list is loaded only after both callbacks are registered, so a change that
                // arrives during the load still triggers a reload.
                this.LoadCauseList();
            }
            catch (RemotingException)
            {
                this.Enabled = false;
            }

            // Raise the base event
            base.OnLoad(e);
        }

        /// <summary>
        /// Raises the handle destroyed event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unregistration runs after the handle is gone, and Dispose unregisters again, so each
            // removal must tolerate a handler that is already gone.
            base.OnHandleDestroyed(e);

            try
            {
                // Each removal passes the same event type that its handler was registered under.
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(CauseListChangedEventArgs), new EventHandler(this.causeListChangedProxy_CauseListChanged));
                ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(this.state_ObjectChanged));
            }
            catch (Exception)
            {
                // For what ever reason if connection to server is broken now, we don't bother
                // unregistering from callbacks
            }
        }

        #endregion Form Events

        #region State Control Events

        /// <summary>
        /// Handles the ObjectChanged event of the doorStatus_StateChanged control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void state_ObjectChanged(object sender, EventArgs e)
        {
            // Server callbacks arrive off the UI thread, so the update is queued on
            // causeListView's thread; BeginInvoke throws InvalidOperationException once the handle
            // is destroyed.
            try
            {
                if (!this.IsDisposed)
                {
                    this.causeListView.BeginInvoke(new UpdateStateDelegate(this.UpdateStateText), new object[] { (ObjectChangedEventArgs)e });
                }
            }
            catch (InvalidOperationException)
            {
                // Ignore, as window handle has probably be destroyed
            }
        }

        /// <summary>
        /// Update the compoent texts
        /// </summary>
        /// <param name="args">event contain details</param>
        private void UpdateStateText(ObjectChangedEventArgs args)
        {
            // Stops at the first relevant property, so several changed properties still cause only
            // one rebuild. A null entry or a null _statePropertyNames makes this throw.
            for (int i = 0; i < args.ChangedProperties.Length; i++)
            {
                PropertyChangedEventArgs pArgs = args.ChangedProperties.GetValue(i) as PropertyChangedEventArgs;
                foreach (string propertyName in this._statePropertyNames)
                {
                    // "Enabled" is always checked, even when it is not in the list, because
                    // FormatStateText adds the enabled suffix.
                    if (pArgs.Property == propertyName || pArgs.Property == "Enabled")
                    {
                        this.FormatStateText();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Formats the state text based on the current states of the object
        /// </summary>
        private void FormatStateText()
        {
            IDataServiceObject dataServiceObject = ClientServerConnection.Instance.FindObject(this.Key) as IDataServiceObject;
            if (dataServiceObject != null)
            {
                // The text is rebuilt from scratch, so repeated calls never add duplicate entries.
                this.stateBox.Text = string.Empty;

                foreach (string propertyName in this._statePropertyNames)
                {
                    // If the property type is different, then update accordingly
                    try
                    {
                        // Looks up the property case-insensitively on the key's class. A name with
                        // no match gives an empty array, and [0] throws IndexOutOfRangeException,
                        // which the handler below catches.
                        PropertyInfo pi = this.Key.ClassType.GetMember(propertyName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)[0] as PropertyInfo;
                        // Get the translated text from the property
                        string translatedText = CoreUtilities.GetTranslatedStringFromResourceId(this.Key.ClassType, pi.PropertyType.Name + "_" + dataServiceObject.Property[propertyName].ToString());
                        // An "Acknowledged" state that translates to "Unknown" is left out of the
                        // text altogether.
                        if (!((propertyName == "Acknowledged") && (translatedText == "Unknown")))
                        {
                            // The parts are joined with commas, for example "Locked, Alarm".
                            this.stateBox.Text += this.stateBox.Text.Length == 0 ? translatedText : ", " + translatedText;
                        }
                    }
                    catch (ArgumentException)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("The property supplied is no longer valid for the object");
                        }
                    }
                    catch (IndexOutOfRangeException)
                    {
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("There are no items for the object");
                        }
                    }
                }

                // Objects without an Enabled property get no suffix at all.
                if (!dataServiceObject.Property.Contains("Enabled"))
                {
                    return;
                }

                // Assumes Enabled holds a bool; any other type throws InvalidCastException, which
                // is not caught here.
                string enabledText = (bool)dataServiceObject.Property["Enabled"] ?
                    ResourceMgr.GetStringFromResourceId("Enabled") :
                    ResourceMgr.GetStringFromResourceId("Disabled");
                // The result looks like "Locked, Alarm (Enabled)".
                this.stateBox.Text += string.Format(CultureInfo.CurrentCulture, " ({0})", enabledText);
            }
        }
        #endregion State Control Events

        #region Context Menu Events

        /// <summary>
        /// Handles the MouseClick event of the causeListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void CauseListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                // The menu applies to exactly one selected row; the Count > 0 check further down
                // is therefore always true.
                if (this.causeListView.SelectedItems.Count != 1)
                {
                    return;
                }

                // Show the context menu
                IClientComponent clientComponent = ClientComponentsManager.GetComponent(typeof(ManualAction));
                if (clientComponent != null && this.causeListView.SelectedItems.Count > 0)
                {
                    ObjectKey actionItemKey = this.causeListView.SelectedItems[0].Tag as ObjectKey;
                    if (actionItemKey != null)
                    {
                        IActionItem actionItem = ClientServerConnection.Instance.FindObject(actionItemKey) as IActionItem;
                        // Only causes produced by a manual action get the menu; any other source
                        // type does nothing.
                        if (actionItem != null && actionItem.SourceType == typeof(ManualAction))
                        {
                            // If the action can no longer be found, a key is built from SourceID,
                            // so the menu is still offered against that key.
                            ManualAction manualAction = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(ManualAction), actionItem.SourceID)) as ManualAction;
                            if (manualAction != null)
                            {
                                // Keys are added to the shared component's DataObjectKeys on every
                                // right-click, and none are removed here.
                                clientComponent.DataObjectKeys.Add(manualAction.ObjectKey);
                            }
                            else
                            {
                                clientComponent.DataObjectKeys.Add(new ObjectKey(typeof(ManualAction), actionItem.SourceID));
                            }

                            ContextMenuStrip contextMenu = clientComponent.ComponentMenu;
                            // The handler is attached only when the component has a menu.
                            if (contextMenu != null)
                            {
                                contextMenu.Closed += new ToolStripDropDownClosedEventHandler(this.contextMenu_Closed);
                                contextMenu.Show(this.causeListView, e.Location);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Closed event of the contextMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripDropDownClosedEventArgs"/> instance containing the event data.</param>
        private void contextMenu_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Disposal and refresh are deferred until Closed has finished, so the menu is not
            // disposed while it is still raising its own event.
            this.BeginInvoke(new EventHandler(this.OnMenuClosed), new object[] { sender, EventArgs.Empty });
        }

        #endregion Context Menu Events

        #endregion Events

        #region Methods

        /// <summary>
        /// Handles the Close event of the OnMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnMenuClosed(object sender, EventArgs args)
        {
            ((ContextMenuStrip)sender).Dispose();
            // Reloads the list, because the chosen manual action may have changed the causes.
            // Removed=false forces a reload instead of only clearing the list.
            this.UpdateCauseList(new CauseListChangedEventArgs(null, false));
        }

        /// <summary>
        /// Handles the CauseListChanged event of the causeListChangedProxy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void causeListChangedProxy_CauseListChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    this.causeListView.BeginInvoke(new UpdateCauseListDelegate(this.UpdateCauseList), new object[] { (CauseListChangedEventArgs)e });
                }
            }
            catch (InvalidOperationException)
            {
                // Ignore, as window handle has probably be destroyed
            }
        }

        /// <summary>
        /// Update the component with a new state
        /// </summary>
        /// <param name="e">CauseListChangedEventArgs</param>
        private void UpdateCauseList(CauseListChangedEventArgs e)
        {
            // The list is always cleared first; a removal leaves it empty.
            this.causeListView.Items.Clear();

            if (!e.Removed)
            {
                this.LoadCauseList();
            }
        }

        /// <summary>
        /// Get the object cause list
        /// </summary>
        /// <returns>ICollection of CauseListItem</returns>
        private ICollection<CauseListItem> GetCauseList()
        {
            // The server returns the causes for this Key and PropertyName; any result that is not
            // an ICollection<CauseListItem> becomes null.
            return ClientServerConnection.Instance.ServiceRequest(typeof(IEventServer).FullName, "GetCauseList", new object[] { this.Key, this.PropertyName }).OperationResult as ICollection<CauseListItem>;
        }

        /// <summary>
        /// Load the cause list
        /// </summary>
        private void LoadCauseList()
        {
            ICollection<CauseListItem> causeList = this.GetCauseList();

            // A noted problem here is that if the user logs back in again, the client component retains the connection. As a result, while the user is logged in, the connection may timeout on GetCauseList
            // To temporarily resolve this is to actually retry getting the list again
            if (causeList != null && causeList.Count == 0)
            {
                // An empty first result is treated as a possible stale-connection answer and
                // requested once more; a second empty result is accepted as it is.
                causeList = this.GetCauseList();
            }

            if (causeList != null)
            {
                foreach (CauseListItem causeItem in causeList)
                {
                    // Ensure that items that are being updated are not added
                    try
                    {
                        string sourceObjectName = causeItem.SourceObjectName;
                        string actionTypeName = string.Empty;
                        string actionOccured;
                        string priority;

                        // Times are stored in UTC and shown in local time using the current
                        // culture.
                        actionOccured = causeItem.ActionOccurred.ToLocalTime().ToString(CultureInfo.CurrentCulture.DateTimeFormat);
                        priority = causeItem.Priority.ToString(CultureInfo.InvariantCulture);

                        // If there is an action item
                        if (causeItem.ActionItemKey != null)
                        {
                            IActionItem item = ClientServerConnection.Instance.FindObject(causeItem.ActionItemKey) as IActionItem;
                            if (item != null)
                            {
                                IActionExecutor actionExecutor = item.ActionObject as IActionExecutor;
                                if (actionExecutor != null && actionExecutor.ConfigurationType != null && actionExecutor.ConfigurationType.Length > 0)
                                {
                                    actionTypeName = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[actionExecutor.ConfigurationType]);
                                }
                            }
                            else
                            {
                                // When the action item cannot be found, the type name carried on
                                // the cause item is used instead.
                                actionTypeName = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[causeItem.ActionTypeName]);
                            }

                            sourceObjectName = causeItem.SourceObjectName;
                        }
                        else
                        {
                            // There is no action key, the details are coming from the object itself so priority will be -1
                            if (causeItem.Priority == -1)
                            {
                                // A priority of -1 marks the object's default state: it has no
                                // time and no priority, and its description comes from the
                                // property's enum value.
                                actionOccured = string.Empty;
                                priority = string.Empty;
                                sourceObjectName = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.DefaultState;

                                // Try to get the property enumeration value
                                try
                                {
                                    // OriginalValue is parsed as an invariant integer and then
                                    // mapped through Enum.GetName to a resource id, for example
                                    // "DoorState_Locked".
                                    int value = Convert.ToInt32(causeItem.OriginalValue, CultureInfo.InvariantCulture);

                                    PropertyInfo pi = this.Key.ClassType.GetMember(this.PropertyName, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public)[0] as PropertyInfo;

                                    actionTypeName = CoreUtilities.GetTranslatedStringFromResourceId(this.Key.ClassType, pi.PropertyType.Name + "_" + Enum.GetName(pi.PropertyType, value));
                                }
                                catch (ArgumentException)
                                {
                                    // Use the actual value
                                    actionTypeName = causeItem.OriginalValue;

                                    if (_trace.TraceError)
                                    {
                                        Trace.WriteLine("The state code is formatted incorrectly");
                                    }
                                }
                                catch (FormatException)
                                {
                                    // Use the actual value
                                    actionTypeName = causeItem.OriginalValue;

                                    if (_trace.TraceError)
                                    {
                                        Trace.WriteLine("The state code is formatted incorrectly");
                                    }
                                }
                            }
                            else
                            {
                                try
                                {
                                    // Any lookup or translation failure falls back to the raw type
                                    // name.
                                    actionTypeName = CoreUtilities.GetTranslatedNameFromType(TypeManager.Instance[causeItem.ActionTypeName]);
                                }
                                catch
                                {
                                    actionTypeName = causeItem.ActionTypeName;
                                }
                            }
                        }

                        ListViewItem newItem = new ListViewItem(new string[] { sourceObjectName, actionTypeName, actionOccured, priority });
                        newItem.Tag = causeItem.ActionItemKey;
                        // Each item is inserted at the top, so the list shows the server's order
                        // reversed.
                        this.causeListView.Items.Insert(0, newItem);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion Methods

        #region Delegates

        /// <summary>
        /// Sets the value of the causeListView on a different thread
        /// </summary>
        private delegate void UpdateCauseListDelegate(CauseListChangedEventArgs e);

        /// <summary>
        /// Delegeate to update the state
        /// </summary>
        /// <param name="args">ObjectChangedEventArgs</param>
        private delegate void UpdateStateDelegate(ObjectChangedEventArgs args);

        #endregion
    }
}
