/*
 * Validation, loading and enable/disable logic for the cluster editor, covering triggers,
 * antipassback, communication methods and the controller list. iStarCluster_Load drives setup: it
 * decides whether the dial-up page stays, caches the parent form's name, description and enabled
 * controls, fills the tabs, and sets access to the maintenance-mode checkbox. For non-template
 * clusters it then applies the antipassback lock and wires the event handlers. ValidateTriggers
 * walks the cluster's action items and passes each resolved event to CheckEvent, which shares two
 * ref flags across the whole walk so that each communication-status property is accepted at most
 * once. The cluster, primary and secondary comm methods cached by CacheCommMethods are read
 * throughout without null checks, so they must be cached before load or validation runs.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using Infragistics.Win;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.LogMessageFormats;

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;
    
namespace LanneDex.NextGen.Client.ClientComponents.Cluster
{
    /// <summary>
    ///  the user control designed to edit iStarClusters Objects
    /// </summary>

    public partial class ClusterEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Check that all trigger actions have valid triggers
        /// 
        /// Triggers are considered valid if:
        /// - They are configured against a valid, not a deleted, object.
        /// - Trigger targeting a Panel, should have property "Communication Status"
        /// - Trigger targeting an IStarHost, should have property not equal to "Unknown" and property "OnlineStatus"
        /// - If more than one controller is selected on the main page, each controller needs two Communication Status
        ///   triggers, one for the Primary and one for the Alternate.
        /// </summary>
        private bool ValidateTriggers()
        {
            // These flags are shared by every action and event in the walk and set by CheckEvent.
            // A second PrimaryCommunicationStatus or SecondaryCommunicationStatus trigger on a
            // controller event anywhere in the container is therefore rejected.
            bool primaryConfigured = false;
            bool secondaryConfigured = false;

            // Only action items that are not marked for deletion and whose ActionObject is an
            // ActivateEvent are checked. Every other object in the container is skipped and does
            // not affect the result.
            foreach (IDataServiceObject dso in _cluster.Container)
            {
                IActionItem action = dso as IActionItem;

                if (action != null && !action.MarkForDeletion)
                {
                    ActivateEvent activateEvent = action.ActionObject as ActivateEvent;

                    if (activateEvent != null)
                    {
                        int eventId = activateEvent.TargetId;

                        // The target type is compared case-insensitively against the full name of
                        // the Group type. Any other target type is treated as a single event ID.
                        if (string.Compare(activateEvent.TargetType, typeof(LanneDex.CrossFire.Common.Objects.Group).FullName, true) == 0)
                        {
                            // we are dealing with a group
                            if (activateEvent.TargetId == 1668)
                            { 
                                //if triggering on ANY EVENT in all the system, you are not able to choose "Unknown Status" of Online Status and Communication Status Property
                                IDataServiceCollection allEvents =
                                    DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(IXFEvent), null));
                                // Every event in the full IXFEvent collection is checked against
                                // this one action, so a single failing event rejects the whole
                                // trigger.
                                foreach (IDataServiceObject deso in allEvents)
                                {
                                    IXFEvent deviceEvent = deso as IXFEvent;
                                    if (deso != null)
                                        if (!CheckEvent(deviceEvent, action, ref primaryConfigured, ref secondaryConfigured))
                                            return false;
                                }
                            }
                            else 
                            {
                                // The group is loaded by key. If it is not found, no events are
                                // checked for it, and the action still goes on to the
                                // Unknown-value check below.
                                ObjectKey groupKey = new ObjectKey(typeof(IGroup), activateEvent.TargetId);
                                IGroup group = ClientServerConnection.Instance.FindObject(groupKey, true) as IGroup;

                                if (group != null)
                                {
                                    foreach (IGroupMember groupMember in group.Container)
                                    {
                                        // Each member's TargetObjectID is looked up as an event.
                                        // Members that do not resolve to an IXFEvent are skipped
                                        // rather than treated as errors.
                                        IXFEvent deviceEvent =
                                            ClientServerConnection.Instance.FindObject(typeof(IXFEvent), groupMember.TargetObjectID, false) as IXFEvent;

                                        if (deviceEvent != null)
                                            if (!CheckEvent(deviceEvent, action, ref primaryConfigured, ref secondaryConfigured))
                                                return false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // we are dealing with a single event
                            ObjectKey deviceEventkey = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.XFEvent), eventId);
                            IXFEvent deviceEvent = DataUtilities.Downcast<IXFEvent>(ClientServerConnection.Instance.FindObject(deviceEventkey, false));
                            // The single-event branch passes the lookup result to CheckEvent.
                            // A missing event is reported here, because CheckEvent reads
                            // ControllerID without a null check.
                            if (deviceEvent == null)
                            {
                                _triggers.SetErrorInGrid(action, Resources.PanelEventNotInController);
                                return false;
                            }
                            if (!CheckEvent(deviceEvent, action, ref primaryConfigured, ref secondaryConfigured))
                                return false;

                        }

                        //Check if "Unknown Status" is configed to trigger
                        var deviceProperty = typeof(LanneDex.NextGen.Common.SecurityObjects.Cluster).GetProperty(action.PropertyName);
                        // Looks up the action's property on the Cluster type, parses the name
                        // "Unknown" in that property's enum type, and formats it with "D" as a
                        // numeric string, which is what PropertyValue holds. This runs for every
                        // trigger kind after its events pass. It is the only error path here that
                        // also switches to the Triggers page.
                        if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(deviceProperty.PropertyType, "Unknown"))))
                        {
                            // Switching tabs first makes the grid error visible to the user.
                            TabControl.SelectedTab = TriggersPage;
                            _triggers.SetErrorInGrid(action, Resources.UnknownError);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Private function CheckEvent is used to check if each event is valid for the action item
        /// </summary>
        /// <param name="targetEvent">The event to be checked</param>
        /// <param name="action">The action item</param>
        /// <param name="primaryConfigured">Whether has been configured primary</param>
        /// <param name="secondaryConfigured">Whether has been configured secondary</param>
        bool CheckEvent(IXFEvent targetEvent, IActionItem action, ref bool primaryConfigured, ref bool secondaryConfigured)
        {
            // Events with a positive ControllerID belong to a controller and get the full set of
            // checks. Events with zero or a negative ID go to the else branch, where only the
            // secondary check applies.
            if (targetEvent.ControllerID > 0)
            {
                // on-by-all host trigger
                if (action.PropertyName.Equals("OnlineStatus"))
                {
                    // OnlineStatus cannot be triggered by a controller's event.
                    _triggers.SetErrorInGrid(action, Resources.IstarHostEventOnly);
                    return false;
                }
                if (action.PropertyName.Equals("PrimaryCommunicationStatus"))
                {
                    // A primary trigger was already accepted earlier in this ValidateTriggers
                    // walk, possibly from another action.
                    if (primaryConfigured)
                    {
                        _triggers.SetErrorInGrid(action, Resources.IstarSingleEventOnly);
                        return false;
                    }
                    // The event must come from the controller chosen as primary. For example, a
                    // primary controller of 12 and an event from controller 15 fails here.
                    if (_commMethod1.ControllerID != targetEvent.ControllerID)
                    {
                        _triggers.SetErrorInGrid(action, Resources.PanelEventNotInController);
                        return false;
                    }

                    // The flag is set only after both checks pass, so a rejected trigger does not
                    // block a later one.
                    primaryConfigured = true;
                }
                else if (action.PropertyName.Equals("SecondaryCommunicationStatus"))
                {
                    if (secondaryConfigured)
                    {
                        _triggers.SetErrorInGrid(action, Resources.IstarSingleEventOnly);
                        return false;
                    }
                    // Same rule for the alternate: the event must come from the controller in the
                    // secondary comm method.
                    if (_commMethod2.ControllerID != targetEvent.ControllerID)
                    {
                        _triggers.SetErrorInGrid(action, Resources.PanelEventNotInController);
                        return false;
                    }

                    secondaryConfigured = true;
                }

                //if you choose a Controller's event, you can't set the Comm status OR OnlineStatus as "Unknown Status" OR "Online"
                if (action.PropertyValue.Equals(string.Format(OnlineStatus.Unknown.ToString("D"))))
                {
                    // string.Format with only a format argument returns the numeric text of the
                    // OnlineStatus value, so PropertyValue is compared with the number for Unknown
                    // here and for Online in the next check. Any other value passes.
                    _triggers.SetErrorInGrid(action, Resources.IstarOfflineOnly);
                    return false;
                }
                if (action.PropertyValue.Equals(string.Format(OnlineStatus.Online.ToString("D"))))
                {
                    _triggers.SetErrorInGrid(action, Resources.IstarOfflineOnly);
                    return false;
                }
            }
            else
            {
                //"considering the cluster can be triggered ONLY by its event or Host event, but not by Controller's event."
                if (action.PropertyName.Equals("SecondaryCommunicationStatus")) 
                {
                    // For non-controller events only SecondaryCommunicationStatus is rejected.
                    // OnlineStatus and PrimaryCommunicationStatus pass, and neither flag is set in
                    // this branch.
                    _triggers.SetErrorInGrid(action, Resources.IstarControllerEventOnly);
                    return false;
                }
                    
            }
            // Reaching here means every rule for this event passed. The ref flags may have changed
            // for the caller's next event.
            return true;
        }

        /// <summary>
        /// Get the parent tabpage for control
        /// </summary>
        System.Windows.Forms.TabPage GetParentTabPage(Control control)
        {
            // The search starts at the parent, so a control that is itself a TabPage is not
            // returned. Null is returned when no ancestor is a TabPage.
            Control ctrl = control.Parent;

            while (ctrl != null)
            {
                if (ctrl is TabPage)
                {
                    return ctrl as TabPage;
                }
                else
                {
                    ctrl = ctrl.Parent;
                }
            }

            return null;
        }

        /// <summary>
        /// Initializes the APB tab UI
        /// </summary>
        private void InitializeAPBTab()
        {
            //remove area antipassback control if system does not support areas
            if (!DataUtilities.IsSupportedInVersion(typeof(Area)))
            {
                // The whole antipassback tab is removed when DataUtilities reports Area as
                // unsupported. Later code that refers to tabPageAntipassback still works on the
                // detached page.
                TabControl.TabPages.Remove(tabPageAntipassback);
            }
            //remove occupancy all together until version 2.4
            groupBoxOccupancy.Visible = false;
        }

        /// <summary>
        /// Check if all active controllers have some doors
        /// </summary>
        bool ControllerHasAreaDoors()
        {
            // Declared outside the try so the finally block can dispose whichever collections were
            // last assigned, including when the search throws.
            IDataServiceCollection doorCollection = null;
            IDataServiceCollection doorAreaLinkCollection = null;
            /* The string that will be used in the where clause of the search */
            string searchDoors = string.Empty;

            /* The string that will be used in the where clause of the search */
            string searchDoorAreaLink = string.Empty;

            try
            {
                // Selected controllers are checked one by one. The first controller with a door
                // linked to an area ends the search with true.
                foreach (ListViewItem item in listViewControllers.SelectedItems)
                {
                    //controllerID filter
                    searchDoors = string.Format("ControllerID = {0}", ((IiStarController)item.Tag).ObjectID);
                    //search collection for all ids of doors belong to this controller
                    doorCollection =
                        ClientServerConnection.Instance.FindCollection(typeof(iStarDoor), searchDoors) as DataServiceCollection;

                    // Controllers with no doors, or a lookup that is not a DataServiceCollection,
                    // are skipped.
                    if (doorCollection != null && doorCollection.Count != 0)
                    {
                        // The filter is reset for each controller so door IDs from an earlier
                        // controller are not carried into this search.
                        searchDoorAreaLink = string.Empty;
                        foreach (iStarDoor door in doorCollection)
                        {
                            // Builds an OR filter of this controller's door IDs. For example,
                            // doors 5 and 9 give "DoorID = 5 OR DoorID = 9".
                            if (searchDoorAreaLink.Equals(string.Empty))
                            {
                                searchDoorAreaLink = string.Format("DoorID = {0}", door.ObjectID);
                            }
                            else
                            {
                                searchDoorAreaLink += string.Format(" OR DoorID = {0}", door.ObjectID);
                            }
                        }
                        doorCollection.Dispose();

                        //once there is a result that can be retrieved, the controller is assigned at least one door
                        //There is no need to search more
                        doorAreaLinkCollection =
                            DataUtilities.Downcast<IDataServiceCollection>(
                                  ClientServerConnection.Instance.FindCollection(typeof(DoorAreaLink),
                                                                    searchDoorAreaLink, 
                                                                    null,
                                                                    null,
                                                                    CollectionOptions.DistinctVisibleOverrideSiteFilter));//allow user see all doors assigned in door area

                        // Any link means one of the controller's doors is in an area. The error
                        // goes on the controllers group box, and the selection is narrowed to this
                        // controller so the user can see which one must be fixed.
                        if (doorAreaLinkCollection.Count > 0)
                        {
                            /* door-area has been found, the user has to remove the relationship before continuing */
                            ClusterErrorProvider.SetError(groupBoxControllers, Resources.ControllerHasAreaDoors);
                            listViewControllers.SelectedItems.Clear();
                            item.Selected = true;
                            doorAreaLinkCollection.Dispose();
                            return true;
                        }
                    }
                }
                // No selected controller has an area door. This is also the result when nothing is
                // selected.
                return false;
            }
            catch (DataServiceException ex)
            {
                throw ex;
            }
            finally
            {
                if (doorCollection != null)
                {
                    doorCollection.Dispose();
                }
                if (doorAreaLinkCollection != null)
                {
                    doorAreaLinkCollection.Dispose();
                }
            }
        }


        /// <summary>
        /// Called near the end of iStarCluster_Load, after the controls have their initial values,
        /// so those assignments do not raise these handlers. Template clusters return before this
        /// call, and calling it twice would attach each handler twice.
        /// </summary>
        private void InitializeEventHandlers()
        {
            // listViewControllers event handlers.
            listViewControllers.Click += listViewControllers_Click;
            listViewControllers.LostFocus += listViewControllers_LostFocus;
            listViewControllers.GotFocus += listViewControllers_GotFocus;

            // comboBoxes event handlers.
            comboPrimary.SelectedIndexChanged += comboBoxes_SelectedIndexChanged;
            comboSecondary.SelectedIndexChanged += comboBoxes_SelectedIndexChanged;
            comboMethod1st.SelectedIndexChanged += comboMethod1st_SelectedIndexChanged;
            comboMethod2nd.SelectedIndexChanged += comboMethod2nd_SelectedIndexChanged;
            this.comboBoxControllerType.SelectedIndexChanged += new System.EventHandler(this.comboBoxControllerType_SelectedIndexChanged);

            // main tab (doesn't work in constructor).
            TabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged;

            // FIPS radio button.
            radioFIPS.CheckedChanged += radioFIPS_CheckedChanged;

            // controller status event handlers.
            dataGridViewControllersStatus.SelectionChanged += dataGridViewControllersStatus_SelectionChanged;

            // This handler is attached to TabIndexChanged, not SelectedIndexChanged, so it runs
            // when the tab control's TabIndex property changes rather than when the user switches
            // pages.
            tabControlDialup.TabIndexChanged += new EventHandler(tabControlDialup_TabIndexChanged);
        }

        /// <summary>
        /// Only a switch to the Dialup text acts. Choosing another method leaves ConnectionType and
        /// the dial-up page as they were.
        /// </summary>
        private void comboMethod2nd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboMethod2nd.Text.Equals(Resources.Dialup))
            {
                _commMethod2.ConnectionType = ConnectionTypes.Dialup;

                // The page is inserted and initialized only once. If it is already present, only
                // ConnectionType is updated. IsDialup is set here only for new clusters.
                if (!TabControl.Contains(DialupConfigurationPage))
                {
                    //insert Dialup configuration page after "Alarm Panel Comm" page.
                    TabControl.TabPages.Insert(7, DialupConfigurationPage);
                    InitializeDialupConfigurationTab();
                    EnableDisableDialInUpDownButtons();
                    EnableDisableDialOutUpDownButtons();


                    if (_cluster.State == ObjectState.New)
                    {
                        _cluster.IsDialup = true;
                    }
                }
                
            }
        }

        /// <summary>
        /// The checks run in priority order. Disabled encryption or a template disables both
        /// buttons. Otherwise, a dial-up method on either side blocks adding but allows removing a
        /// selection. Otherwise the capacity and selection rules decide.
        /// </summary>
        private void EnableDisableAddRemoveButtons()
        {
            if (_cluster.EncryptionSetting == EncryptionSettingValue.Disabled 
                // template can not be added to Controller
                || _cluster.Template)
            {
                toolStripAddButton.Enabled = false;
                toolStripRemoveButton.Enabled = false;
            }
            else if(_commMethod1.ConnectionType == ConnectionTypes.Dialup ||
                    _commMethod2.ConnectionType == ConnectionTypes.Dialup)
            {
                //if Dialup, allow Remove.
                toolStripAddButton.Enabled = false;
                toolStripRemoveButton.Enabled = listViewControllers.SelectedItems.Count > 0;
            }
            else
            {
                EnableDisableListViewAddButton();
                EnableDisableListViewRemoveButton();
            }
        }

        /// <summary>
        /// Enables and disables the 'Add' button based upon whether items
        /// can be added to the ListView.
        /// </summary>
        /// <remarks>
        /// The button is disabled if the limit of allowable controllers is reached.
        /// </remarks>
        private void EnableDisableListViewAddButton()
        {
            // For example, with MaxControllersOnCluster at 8, adding is allowed while 7 or fewer
            // controllers are listed and is disabled at 8.
            toolStripAddButton.Enabled = listViewControllers.Items.Count < _cluster.MaxControllersOnCluster;
        }

        /// <summary>
        /// Enables and disables the 'Remove' button based upon whether items
        /// can be removed from the ListView.
        /// </summary>
        /// <remarks>
        /// The button is enabled if items are setup in the ListView and one
        /// or more items are selected. The button is disabled if no items are setup
        /// or none are selected.
        /// </remarks>
        private void EnableDisableListViewRemoveButton()
        {
            // Removal needs the list to have focus as well as a selection, which is why focus
            // events are wired to the list view.
            if (listViewControllers.Focused &&listViewControllers.SelectedItems.Count > 0)
            {
                // On an enabled cluster, a selection that includes the primary or alternate
                // controller cannot be removed.
                if (_cluster.Enabled && this.PrimaryOrSecondarySelected())
                {
                    toolStripRemoveButton.Enabled = false;
                }
                else
                {
                    toolStripRemoveButton.Enabled = true;
                }
            }
            else
            {
                toolStripRemoveButton.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true as soon as any selected controller is the one named by the primary or
        /// secondary comm method.
        /// </summary>
        private Boolean PrimaryOrSecondarySelected()
        {
            Boolean returnValue = false;
            if (listViewControllers.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in listViewControllers.SelectedItems)
                {
                    // Each list item's Tag is read as the IiStarController it represents.
                    IiStarController controller = item.Tag as IiStarController;
                    if (_commMethod1.ControllerID == controller.ObjectID ||
                        _commMethod2.ControllerID == controller.ObjectID)
                    {
                        returnValue = true;
                        break;
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Earlier antipassback errors are cleared first so a later ValidateAntipassbackOption
        /// starts fresh. Once an enabled cluster has been saved, the antipassback options and the
        /// alternate combo are locked. Otherwise the options are unlocked, but comboSecondary is
        /// left in its current state.
        /// </summary>
        private void EnforceAntipassbackAlternateMasterRestriction()
        {
            if (radioNoAccess.FormErrorProvider != null)
            {
                radioNoAccess.FormErrorProvider.Clear();
            }
            if (checkBoxGlobalAntipassback.FormErrorProvider != null)
            {
                checkBoxGlobalAntipassback.FormErrorProvider.Clear();
            }

            if(_cluster == null)
            {
                return;
            }

            if (_cluster.Enabled && 
                _cluster.State != ObjectState.New)
            {
                //NFR_APB_Change
                radioNoAccess.Enabled = false;
                radioLocal.Enabled = false;
                checkBoxGlobalAntipassback.Enabled = false;
                comboSecondary.Enabled = false;
            }
            else
            {
                radioNoAccess.Enabled = true;
                radioLocal.Enabled = true;
                checkBoxGlobalAntipassback.Enabled = true;
            }
            
        }

        /// <summary>
        /// An alternate master exists when the secondary method names a non-zero controller that
        /// differs from the primary. For example, 12 and 12 is not an alternate, 12 and 0 is not,
        /// and 12 and 15 is.
        /// </summary>
        private bool AlternateMasterUsed()
        {
            return (_commMethod2.ControllerID != 0 &&
                    !_commMethod1.ControllerID.Equals(_commMethod2.ControllerID));
        }

        /// <summary>
        /// With an alternate master, NoAccess failure mode and global antipassback are both
        /// rejected. The error is placed on the offending control, and the options are re-enabled
        /// so the user can change them even when the restriction above locked them.
        /// </summary>
        private bool ValidateAntipassbackOption()
        {
            if (AlternateMasterUsed())
            {
                if (radioNoAccess.Checked)
                {
                    radioNoAccess.FormErrorProvider.SetError(radioNoAccess, Resources.AlternateMasterNoAccessModeError);
                    radioLocal.Enabled = true;
                    checkBoxGlobalAntipassback.Enabled = true;
                    return false;
                }
                else if (checkBoxGlobalAntipassback.Checked)
                {
                    checkBoxGlobalAntipassback.FormErrorProvider.SetError(checkBoxGlobalAntipassback, Resources.AlternateMasterNoGAPBError);
                    checkBoxGlobalAntipassback.Enabled = true;
                    radioLocal.Enabled = true;
                    return false;
                }
            }
            else
            {
                // APBFailureMode is written only when there is no alternate master. With one, a
                // valid choice returns true and leaves the stored mode unchanged.
                _cluster.APBFailureMode =
                    radioNoAccess.Checked ? APBFailureModes.NoAccess : APBFailureModes.GrantAndLog;
            }
            return true;
        }

        private void iStarCluster_Load(object sender, EventArgs e)
        {
            // Parent is null or another control type when the editor is not hosted in a
            // FormTemplate, in which case this step is skipped.
            FormTemplate mainForm = Parent as FormTemplate;

            if (mainForm != null && mainForm.ShouldControlsBeDisabled)
            {
                // When the host form disables its controls, the list views are re-enabled once the
                // form has been shown.
                mainForm.Shown += (sender1, e1) => EnableListViews();
            }
            
            // The dial-up page is removed for TLS, or for HighSecurity when neither method is
            // dial-up. Any other setting with a dial-up method keeps the page and marks the
            // cluster as dial-up.
            if (_cluster.EncryptionSetting == EncryptionSettingValue.TLS || 
               (_cluster.EncryptionSetting == EncryptionSettingValue.HighSecurity && 
                _commMethod1.ConnectionType != ConnectionTypes.Dialup && 
                _commMethod2.ConnectionType != ConnectionTypes.Dialup))
            {
                TabControl.TabPages.Remove(DialupConfigurationPage);
            }
            else if (_commMethod1.ConnectionType == ConnectionTypes.Dialup || 
                     _commMethod2.ConnectionType == ConnectionTypes.Dialup)
            {
                _cluster.IsDialup = true;
                InitializeDialupConfigurationTab();
                EnableDisableDialInUpDownButtons();
                EnableDisableDialOutUpDownButtons();
            }
            // Must run before _nameTextBox is used below, since this is where that field is
            // assigned from the parent form.
            CacheFrameworkControls();

            if (_cluster.State != ObjectState.New)
            {
                // The previous name is kept only for saved clusters, so ClusterNameChanged has
                // something to compare against.
                _clusterPreviousName = _cluster.Name;
            }
            // A stored value outside the numeric control's Minimum..Maximum is not assigned,
            // because NumericUpDown throws on out-of-range values. The control then keeps its
            // current value.
            if (_cluster.UnackedMessagesMax >= numericMaxUnackMessage.Minimum &&
                _cluster.UnackedMessagesMax <= numericMaxUnackMessage.Maximum)
                {
                    numericMaxUnackMessage.Value = _cluster.UnackedMessagesMax;
                }

            // Any failure mode other than NoAccess shows as the other radio option.
            radioNoAccess.Checked = _cluster.APBFailureMode == APBFailureModes.NoAccess;

            InitializeEncryptionTab();

            InitializeTriggerPage();

            AddUnboundToolTips();

            InitializeControllerListView();

            InitializeCommunicationsTab();

            _nameTextBox.Validated += ClusterNameChanged;

            // The checkbox is enabled only when the operator may run both maintenance-on and
            // maintenance-off for this cluster. Otherwise it is looked up and disabled.
            IClientComponent currentComponent = ClientComponentsManager.GetComponent(_cluster.ClassType);

            // Check 1st that both need to be able to do both maint. on and off.
            if (ClientComponentsManager.TheCurrentOperator.CanDo(currentComponent.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _cluster.ObjectKey) &&
                ClientComponentsManager.TheCurrentOperator.CanDo(currentComponent.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _cluster.ObjectKey))
            {
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    ClusterToolTip.SetToolTip(maintenanceModeCheckBox, Resources.ClusterMaintenanceModeToolTipText);

                    maintenanceModeCheckBox.Checked = _cluster.MaintenanceMode;
                }
            }
            else
            {
                maintenanceModeCheckBox = ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
            }

            if (_cluster.Template)
            {
                // if is a template.
                SetUpTemplateEditor();
                // Templates stop here, so no status, antipassback lock, event handlers or button
                // updates are applied to them.
                return;
            }
            else
            {
                if (_cluster.State != ObjectState.New)
                {
                    // Live status is loaded only for clusters that already exist.
                    InitializeClusterStatus();
                }
            }

            // These steps run only after every control is filled, so the locks and button states
            // reflect the loaded values.
            EnforceAntipassbackAlternateMasterRestriction();
            // This handler is attached after radioNoAccess.Checked was set above, so loading the
            // stored mode does not raise it.
            radioNoAccess.CheckedChanged += new EventHandler(radioNoAccess_CheckedChanged);
            InitializeEventHandlers();
            EnableDisableAddRemoveButtons();
            EnableDisableEncryptionSetting();
            
        }

        /// <summary>
        /// HighSecurity disables the whole encryption group and leaves FipsMode as stored.
        /// </summary>
        private void InitializeEncryptionTab()
        {
            textBoxDisclaimer.Text = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.FIPS_DISCLAIMER;
            if (_cluster.EncryptionSetting == EncryptionSettingValue.HighSecurity)
            {
                groupBoxEncryption.Enabled = false;
            }
            else
            {
                // An Unknown level is mapped to NoneMode.
                if (_cluster.FipsMode == EncryptionLevel.Unknown)
                {
                    //Can not be -1, because the record will be checked against   that will not be correct due to fipsMode not exist.
                    _cluster.FipsMode = EncryptionLevel.NoneMode;
                }
                // Any mode other than FipsMode, including NoneMode, leaves the FIPS radio
                // unchecked.
                radioFIPS.Checked = _cluster.FipsMode == EncryptionLevel.FipsMode;
            }
        }

        private void EnableDisableEncryptionSetting()
        {
            // The controller type is locked once any controller is listed, or once an enabled
            // cluster has been saved.
            if (listViewControllers.Items.Count > 0 ||
                (_cluster.Enabled && _cluster.State != ObjectState.New))
            {
                comboBoxControllerType.Enabled = false;
            }
            else
            {
                comboBoxControllerType.Enabled = true;
            }
        }

        private void EnableDisableCommunicationSetting()
        {
            // Uses the same lock rule as the antipassback options: an enabled, saved cluster
            // freezes the primary and secondary timing values.
            if (_cluster.Enabled && _cluster.State != ObjectState.New)
            {
                numericReconnect1st.Enabled = false;
                numericFailAttempt1st.Enabled = false;
                numericConnectAttempt1st.Enabled = false;
                numericDeclareFail1st.Enabled = false;

                numericReconnect2nd.Enabled = false;
                numericFailAttempt2nd.Enabled = false;
                numericConnectAttempt2nd.Enabled = false;
                numericDeclareFail2nd.Enabled = false;
            }
            else
            {
                numericReconnect1st.Enabled = true;
                numericFailAttempt1st.Enabled = true;
                numericConnectAttempt1st.Enabled = true;
                numericDeclareFail1st.Enabled = true;

                numericReconnect2nd.Enabled = true;
                numericFailAttempt2nd.Enabled = true;
                numericConnectAttempt2nd.Enabled = true;
                numericDeclareFail2nd.Enabled = true;
            }
        }

        private void EnableDisableClusterCommunicationSetting()
        {
            // Applies the same rule to the cluster-level (0) timing controls that belong to
            // _commMethod0.
            if (_cluster.Enabled && _cluster.State != ObjectState.New)
            {
                numericDeclareFail0.Enabled = false;
                numericReconnect0.Enabled = false;
                numericFailAttempt0.Enabled = false;
                numericConnectAttempt0.Enabled = false;
            }
            else
            {
                numericDeclareFail0.Enabled = true;
                numericReconnect0.Enabled = true;
                numericFailAttempt0.Enabled = true;
                numericConnectAttempt0.Enabled = true;
            }
        }

        /// <summary>
        /// Sorts the container's CommMethod objects into three slots by OrderQualifier. A later
        /// method with the same qualifier overwrites an earlier one, and other qualifiers are
        /// ignored.
        /// </summary>
        private void CacheCommMethods()
        {
            foreach (IDataServiceObject dObj in _cluster.Container)
            {
                if (dObj is CommMethod)
                {
                    //Attention, Here gets CommMethod from cluster not include Alarm
                    CommMethod commMethod = dObj as CommMethod;
                    switch (commMethod.OrderQualifier)
                    {
                        case ((int)CommMethodOrderQualifier.Cluster):
                            _commMethod0 = commMethod;
                            break;
                        case ((int)CommMethodOrderQualifier.Primary):
                            _commMethod1 = commMethod;
                            break;
                        case ((int)CommMethodOrderQualifier.Secondary):
                            _commMethod2 = commMethod;
                            break;
                    }
                }
            }
            
            // All three slots must be filled, because iStarCluster_Load, CheckEvent and the button
            // logic read them directly.
            if (_commMethod0 == null || _commMethod1 == null || _commMethod2 == null)
                throw new DataServiceException("Comm Methods must be loaded into cluster first.");
        }

        /// <summary>
        /// Caches the frameworks Name, Description and Enabled to circumvent
        /// the lack of control exported from the framework.
        /// </summary>
        private void CacheFrameworkControls()
        {
            // Matches by Name among the parent form's direct children only. A control that is not
            // found leaves its field unchanged, and ParentForm must already be set when this runs.
            foreach (System.Windows.Forms.Control ctrl in ParentForm.Controls)
            {
                if (ctrl.Name == "nameTextBox")
                {
                    _nameTextBox = ctrl as System.Windows.Forms.TextBox;
                }
                else if ("descriptionTextBox" == ctrl.Name)
                {
                    _descriptionTextBox = ctrl as System.Windows.Forms.TextBox;
                }
                else if ("enabledCheckBox" == ctrl.Name)
                {
                    _enabledCheckBox = ctrl as System.Windows.Forms.CheckBox;
                }
            }
        }

    }
}
