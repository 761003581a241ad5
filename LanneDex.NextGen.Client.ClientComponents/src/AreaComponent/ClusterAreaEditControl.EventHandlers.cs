/*
 * Runs the event handling of the cluster-area editor. On load it fills the area-type combo, sets
 * enabled and visible states from the edited _clusterArea, marks status boxes as live data and
 * wires handlers. After that, each handler writes a user choice into _clusterArea and re-derives
 * the controls that depend on it. State shared across handlers includes the _clusterArea and _area
 * objects, their Container of linked records and the _triggerPropertyList used by the trigger
 * picker. Changing the cluster or the area type ends in a common tail of where-clause setters for
 * doors, adjacent areas, demuster and lockout plus SetAccessToolstripButtonsEnabledState, which
 * refreshes every unit-scoped picker. Carpool, lockout, supervised, muster and dynamic area
 * manager options exclude one another, and their enable rules are spread over the Initialize
 * methods and the checkbox and accept handlers, which must be kept consistent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;



using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.Actions;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using Resources = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;

namespace LanneDex.NextGen.Client.ClientComponents.AreaComponent
{
    /// <summary>
    /// Control for editing clusterareas
    /// </summary>
    public partial class ClusterAreaEditControl : AreaEditControl, ISupportedCommonTabs
    {
        /// <summary>
        /// sets the lockout type
        /// </summary>
        private void SetAreaLockoutWhereClause()
        {
            // Picks the lockout picker's current value: a Group key when the target is a positive
            // ID of class Group, otherwise a ClusterArea key, with ID 0 standing for no selection.
            // For example, LockoutTargetAreaID 7 with class type ClusterArea gives
            // ObjectKey(ClusterArea, 7).
            if (_clusterArea.LockoutTargetAreaID > 0 && _clusterArea.LockoutTargetAreaClassType.Equals(typeof(Group)))
            {
                if (_clusterArea.LockoutTargetAreaID <= 0)
                {
                    this.selectionControlLockout.Value = new ObjectKey(typeof(Group), 0);
                }
                else
                {
                    this.selectionControlLockout.Value = new ObjectKey(typeof(Group), _clusterArea.LockoutTargetAreaID);
                }
            }
            else
            {
                if (_clusterArea.LockoutTargetAreaID <= 0)
                {
                    this.selectionControlLockout.Value = new ObjectKey(typeof(ClusterArea), 0);
                }
                else
                {
                    this.selectionControlLockout.Value = new ObjectKey(typeof(ClusterArea), _clusterArea.LockoutTargetAreaID);
                }
            }

            // The as-cast yields null when the lookup result is not a Cluster, and the null check
            // below then treats the cluster as not enforcing global antipassback.
            var parentCluster = ClientServerConnection.Instance.FindObject(_clusterArea.ClusterObjectKeyArea, false) as LanneDex.NextGen.Common.SecurityObjects.Cluster;
            // Cross-cluster areas, and any area whose cluster enforces global antipassback, get a
            // picker of CrossClusterArea objects with no where clause and no collection arguments,
            // so the list is not limited to one unit.
            if (_clusterArea.IsCrossClusterArea || (parentCluster != null && parentCluster.EnforceGlobalAntipassback))
            {
                this.selectionControlLockout.ObjectType = typeof(CrossClusterArea);
                this.selectionControlLockout.WhereClause = string.Empty;
                this.selectionControlLockout.SetCollectionArgs(null);
            }
            else
            {
                this.selectionControlLockout.ObjectType = typeof(ClusterArea);
                // Otherwise the picker lists only ClusterArea rows of the same unit that are not
                // cross-cluster, not templates and not carpool areas. The single ? placeholder is
                // bound to _clusterArea.UnitID by the next line, so the argument array must keep
                // exactly one element.
                this.selectionControlLockout.WhereClause = "UnitID = ? AND IsCrossClusterArea = 0 AND Template = 0 AND CarpoolArea = 0";
                this.selectionControlLockout.SetCollectionArgs(new object[] { _clusterArea.UnitID });
            }

            // The group button filters groups by the full type name of ClusterArea, and the accept
            // handler stores Group as the class type when a group is chosen.
            this.selectionControlLockout.GroupWhereClause = "GroupType = '" + typeof(ClusterArea).FullName + "'";
            this.selectionControlLockout.EnableGroupButton = true;
        }

        #region event handlers

        /// <summary>
        /// This method is called when the form is loaded.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Arguments.</param>
        private void ClusterAreaEditControl_Load(object sender, System.EventArgs e)
        {
            // Base load runs first so the shared area controls are set up before the
            // cluster-specific initialisation below reads and overrides their enabled states.
            base.AreaEditControl_Load();

            AddUnboundToolTips();

            // UpdateAreaTypeControls sets the combo's SelectedIndex inside this call before the
            // SelectedIndexChanged handler is attached, so loading does not run the type-change
            // handler and its reset of occupancy, escort and muster data.
            FillAreaTypeCombo();

            this.SetAccessToolstripButtonsEnabledState();

            // Order matters for the enable states. InitializeCarpoolAPB combines its results with
            // the current Enabled values of the muster group, lockout picker and supervised
            // checkbox, while InitializeSupervised and InitializeDynamicAreaManager only switch
            // controls off, so a control disabled by any of them stays disabled.
            this.InitializeCarpoolAPB();
            this.InitializeSupervised();
            this.InitializeTriggers();
            this.AddEventHandlers();
            this.SetToolTips();
            this.SetLiveData();
            // Template areas get extra setup after the normal initialisation, so DoTemplateSetup
            // can override what the steps above set.
            if (_clusterArea.Template)
            {
                this.DoTemplateSetup();
            }

            // The three pickers are stopped from offering a New option, so the user picks from
            // existing clusters, demuster areas and lockout targets.
            this.selectionControlCluster.DisableNewOption = true;
            this.selectionControlDemusterArea.DisableNewOption = true;
            this.selectionControlLockout.DisableNewOption = true;
            this.InitializeDynamicAreaManager();
            InitializeGroupStatus();
        }

        /// <summary>
        /// Cross-cluster areas get the supervised checkbox disabled. An area already supervised
        /// cannot also be switched to carpool, dynamic area manager or mustering. This method only
        /// disables controls and never re-enables them.
        /// </summary>
        private void InitializeSupervised()
        {
            if (_clusterArea.IsCrossClusterArea)
            {
                this.checkBoxSupervised.Enabled = false;
            }

            if (_clusterArea.Supervised)
            {
                this.checkBoxCarpoolArea.Enabled = false;
                this.checkBoxEnableDynamicAreaManager.Enabled = false;
                this.checkBoxMusteringArea.Enabled = false;
            }
        }

        /// <summary>
        /// When the dynamic area manager is on, the numeric minimum box replaces the 'none' text
        /// box but stays disabled, and area type, minimum occupancy type, escort options and
        /// supervision are all locked.
        /// </summary>
        private void InitializeDynamicAreaManager()
        {
            if (_area.EnableDynamicAreaManager)
            {
                this.textBoxMinNone.Visible = false;
                this.numericUpDownMinimum.Visible = true;
                this.comboBoxMinimumOccupancyType.Enabled = false;
                this.numericUpDownMinimum.Enabled = false;
                this.comboBoxAreaType.Enabled = false;
                this.comboBoxEscortEnforcement.Enabled = false;
                this.checkBoxEscortRequired.Enabled = false;
                this.checkBoxSupervised.Enabled = false;
            }
        }

        /// <summary>
        /// Sets carpool-related enable states from the area as loaded. A new area exits early with
        /// only 'allow any person' disabled, and a cross-cluster area has both carpool controls
        /// disabled. Otherwise carpool is offered only when the area is not mustering, has no
        /// lockout target (ID 0 or less) and is not supervised. 'Allow any person' follows the
        /// carpool flag, and an existing carpool area also disables muster, lockout and supervised,
        /// ANDed with their current state so nothing disabled earlier is re-enabled.
        /// </summary>
        private void InitializeCarpoolAPB()
        {
            if (_area.State == ObjectState.New)
            {
                this.checkBoxAllowAnyPerson.Enabled = false;
                return;
            }

            if (_clusterArea.IsCrossClusterArea)
            {
                this.checkBoxCarpoolArea.Enabled = false;
                this.checkBoxAllowAnyPerson.Enabled = false;
                return;
            }

            // For example, a non-mustering, unsupervised area with LockoutTargetAreaID 12 gets the
            // carpool checkbox disabled because 12 is greater than 0.
            this.checkBoxCarpoolArea.Enabled = !_clusterArea.IsMusteringArea && _clusterArea.LockoutTargetAreaID <= 0 && !_clusterArea.Supervised;
            this.checkBoxAllowAnyPerson.Enabled = _clusterArea.CarpoolArea;
            this.groupBoxMuster.Enabled = this.groupBoxMuster.Enabled && !_clusterArea.CarpoolArea;
            this.selectionControlLockout.Enabled = this.selectionControlLockout.Enabled && !_clusterArea.CarpoolArea;
            this.checkBoxSupervised.Enabled = this.checkBoxSupervised.Enabled && !_clusterArea.CarpoolArea;
        }

        /// <summary>
        /// Each listed status text box has LiveData set to true; a new status box needs a line here
        /// to get the same behaviour.
        /// </summary>
        private void SetLiveData()
        {
            this.textBoxUserCountStatus.LiveData = true;

            this.textBoxVisitorStatus.LiveData = true;

            this.textBoxEscortStatus.LiveData = true;
            this.textBoxOccupancyTestingStatus.LiveData = true;

            this.textBoxMaxStatus.LiveData = true;
            this.textBoxMinStatus.LiveData = true;

            this.textBoxGroupMaxStatus.LiveData = true;
            this.textBoxGroupMinStatus.LiveData = true;
            this.textBoxCommStatus.LiveData = true;

            this.textBoxAreaManagerCount.LiveData = true;
            this.textBoxManagedPersonnelCount.LiveData = true;
            this.textBoxConditionallyAdmittedCount.LiveData = true;

            this.textBoxSupervisorCountStatus.LiveData = true;
            this.textBoxSuperviseeCountStatus.LiveData = true;
        }
        
        /// <summary>
        /// This method is called when the add button is clicked.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Arguments.</param>
        private void toolStripButtonAccessAdd_Click(object sender, System.EventArgs e)
        {
            // The base handler adds the access row first, the cluster picker state is recomputed
            // after that change, and the grid is scrolled to the last row so the new entry is
            // visible.
            base.toolStripButtonAccessAdd_Click();
            this.SetClusterSelectionControlEnabledState();

            // Scroll to bottom of list
            this.dataGridViewAccessIn.FirstDisplayedScrollingRowIndex = this.dataGridViewAccessIn.Rows.Count - 1;
        }

        /// <summary>
        /// This method is called when the remove button is clicked.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Arguments.</param>
        private void toolStripButtonAccessRemove_Click(object sender, System.EventArgs e)
        {
            // As in the add handler, the cluster picker's enabled state is recomputed after the
            // base handler has changed the access rows.
            base.toolStripButtonAccessRemove_Click();
            this.SetClusterSelectionControlEnabledState();
        }

        /// <summary>
        /// This method is called when the value of the cluster selection control is changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">Arguments.</param>
        private void selectionControlCluster_AcceptHandler(object sender, System.EventArgs e)
        {
            // Clears any earlier validation error on the picker before the newly accepted cluster
            // is applied.
            this.selectionControlCluster.FormErrorProvider.SetError(this.selectionControlCluster, string.Empty);

            // The accepted value is cast to ObjectKey, and its first key value must be a boxed
            // int, which becomes the area's UnitID.
            ObjectKey key = (ObjectKey) this.selectionControlCluster.Value;

            _clusterArea.UnitID = (int) key.Values[0];

            // Every unit-scoped picker is refreshed after UnitID changes: doors, adjacent areas,
            // access buttons, demuster area and lockout target. SetAreaLockoutWhereClause binds
            // the new UnitID as its query argument.
            SetRootDoorWhereClause();
            SetRootAdjacentAreaWhereClause();
            SetAccessToolstripButtonsEnabledState();
            this.SetDemusterWhereClause();
            this.SetAreaLockoutWhereClause();
        }

        private void selectionControlLockout_AcceptHandler(object sender, EventArgs e)
        {
            // Clears any earlier validation error on the lockout picker before the new target is
            // stored.
            this.selectionControlLockout.FormErrorProvider.SetError(this.selectionControlLockout, string.Empty);

            var key = (ObjectKey) this.selectionControlLockout.Value;
            // The first key value becomes the lockout target ID, with 0 meaning none. The class
            // type is narrowed to Group or ClusterArea, so a CrossClusterArea key from the
            // cross-cluster picker is stored as ClusterArea.
            _clusterArea.LockoutTargetAreaID = (int) key.Values[0];
            if (key.ClassType.Equals(typeof(Group)))
            {
                _clusterArea.LockoutTargetAreaClassType = typeof (Group);
            }
            else
            {
                _clusterArea.LockoutTargetAreaClassType = typeof(ClusterArea);
            }


            // Reject and lockout time are enabled only while a target is set (ID above 0). For
            // example, choosing ID 0 disables both and enables the carpool checkbox below.
            if (_clusterArea.LockoutTargetAreaID > 0)
            {
                this.checkBoxLockoutReject.Enabled = true;
                this.timeSpanAreaLockoutTime.Enabled = true;
            }
            else
            {
                this.checkBoxLockoutReject.Enabled = false;
                this.timeSpanAreaLockoutTime.Enabled = false;
            }

            // Carpool and lockout exclude each other: the carpool box is usable only while no
            // lockout target is set.
            this.checkBoxCarpoolArea.Enabled = _clusterArea.LockoutTargetAreaID <= 0;
        }

        private void checkBoxCarpoolArea_CheckedChanged(object sender, System.EventArgs e)
        {
            // Errors from earlier carpool or area-type validation, and any APB-type error, are
            // cleared before the new carpool state is applied.
            this.comboBoxAreaType.FormErrorProvider.SetError(this.comboBoxAreaType, string.Empty);
            this.checkBoxCarpoolArea.FormErrorProvider.SetError(this.checkBoxCarpoolArea, string.Empty);

            this.comboBoxAPBType.FormErrorProvider.SetError(this.comboBoxAPBType, string.Empty);

            // Checking carpool enables 'allow any person' and disables muster, lockout and
            // supervised.
            if (this.checkBoxCarpoolArea.Checked)
            {
                this.checkBoxAllowAnyPerson.Enabled = true;
                this.groupBoxMuster.Enabled = false;
                this.selectionControlLockout.Enabled = false;
                this.checkBoxSupervised.Enabled = false;
            }
            else
            {
                // Unchecking carpool also clears 'allow any person' while disabling it, then
                // enables lockout and supervised unconditionally.
                this.checkBoxAllowAnyPerson.Checked = false;
                this.checkBoxAllowAnyPerson.Enabled = false;
                // The chained assignment gives the carpool checkbox and the muster group the same
                // state: enabled only when the area type is not index 1, the cross-cluster entry
                // added by FillAreaTypeCombo.
                this.checkBoxCarpoolArea.Enabled = this.groupBoxMuster.Enabled = (comboBoxAreaType.SelectedIndex != 1);
                this.selectionControlLockout.Enabled = true;
                this.checkBoxSupervised.Enabled = true;
            }
        }

        private void comboBoxAPBType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The error is cleared only when a FormErrorProvider is set; SetApbOptions then
            // applies the options for the chosen APB type.
            if (this.comboBoxAPBType.FormErrorProvider != null)
            { 
                this.comboBoxAPBType.FormErrorProvider.SetError(this.comboBoxAPBType, string.Empty);
            }

            this.SetApbOptions();
        }

        /// <summary>
        /// Loads data to the combobox
        /// </summary>
        private void FillAreaTypeCombo()
        {
            // Item order fixes the index meaning used throughout: 0 is a cluster area and 1 a
            // cross-cluster area, matching the SelectedIndex tests in the type-change handler,
            // DoCarpoolAreaTypeValidation and the carpool checkbox handler.
            this.comboBoxAreaType.Items.Add(Resources.CLUSTER_AREA);
            this.comboBoxAreaType.Items.Add(Resources.CROSS_CLUSTER_AREA);

            UpdateAreaTypeControls();

            // The handler is attached only after UpdateAreaTypeControls has set the initial index,
            // so the initial selection does not trigger the reset of area data.
            this.comboBoxAreaType.SelectedIndexChanged += new EventHandler(comboBoxAreaType_SelectedIndexChanged);

            // Ignore for a new item
            if (_area.State != ObjectState.New)
            {
                // An existing area starts with the type combo disabled; a new area can choose
                // between cluster and cross-cluster.
                this.comboBoxAreaType.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the combo index and the cluster picker visibility in line with IsCrossClusterArea.
        /// A cross-cluster area shows the global antipassback label and hides the cluster picker
        /// and its label, since its UnitID is 0; otherwise the reverse applies.
        /// </summary>
        private void UpdateAreaTypeControls()
        {
            if (_clusterArea.IsCrossClusterArea)
            {
                this.comboBoxAreaType.SelectedIndex = 1;
                this.labelGlobalAntipassbackiSTARArea.Visible = true;
                this.selectionControlCluster.Visible = false;
                this.labelCluster.Visible = false;
            }
            else
            {
                this.comboBoxAreaType.SelectedIndex = 0;
                this.labelGlobalAntipassbackiSTARArea.Visible = false;
                this.selectionControlCluster.Visible = true;
                this.labelCluster.Visible = true;
            }
        }

        /// <summary>
        /// called when the selected area type is changed
        /// </summary>
        /// <param name="sender">Who sent it</param>
        /// <param name="e">parameters of the event</param>
        private void comboBoxAreaType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Index 0 (cluster area) re-enables the muster, occupancy, group-occupancy and
            // pass-through groups. It also restores the occupancy violation and audited user count
            // properties to the trigger list.
            if (this.comboBoxAreaType.SelectedIndex == 0)                                   // Local Area Control Area Type selected
            {
                _clusterArea.IsCrossClusterArea = false;
                this.groupBoxMuster.Enabled = this.groupBoxOccupancyAll.Enabled = this.groupBoxOccupancyGroupOptions.Enabled = this.groupBoxPassThrough.Enabled = true;
                SetEscortedTabOptionsEnabled(_clusterArea.IsCrossClusterArea);

                //Add Area Violation Status Property
                if (!_triggerPropertyList.Contains("MaxOccupancyViolationStatus"))
                {
                    // The four violation properties are added and removed as a block, so testing
                    // only the first one avoids duplicates as long as nothing else changes them
                    // separately.
                    _triggerPropertyList.Add("MaxOccupancyViolationStatus");
                    _triggerPropertyList.Add("MinOccupancyViolationStatus");
                    _triggerPropertyList.Add("GroupMaxOccuViolationStatus");
                    _triggerPropertyList.Add("GroupMinOccuViolationStatus");
                }

                //Add AudittedUserCountStatus Property
                if (!_triggerPropertyList.Contains("AudittedUserCountStatus"))
                {
                    _triggerPropertyList.Add("AudittedUserCountStatus");
                }
            }
            else                                                                            // Global Area Control Area Type selected
            {
                // Index 1 (cross-cluster area) resets the cluster picker to an empty key of ID 0
                // and UnitID to 0, detaching the area from any cluster.
                // SetOccupancyEscortDemusterDataToDefaults then wipes occupancy, personnel-group,
                // escort and muster settings before those groups are disabled.
                this.selectionControlCluster.Value = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Cluster), 0);
                this.selectionControlCluster.Text = string.Empty;
                _clusterArea.UnitID = 0;
                _clusterArea.IsCrossClusterArea = true;
                this.SetOccupancyEscortDemusterDataToDefaults();
                this.groupBoxMuster.Enabled = this.groupBoxOccupancyAll.Enabled = this.groupBoxOccupancyGroupOptions.Enabled = this.groupBoxPassThrough.Enabled = false;
                SetEscortedTabOptionsEnabled(_clusterArea.IsCrossClusterArea);

                //Cannot Use Area Violation Property in Triggers, Remove from List
                if (_triggerPropertyList.Contains("MaxOccupancyViolationStatus"))
                {
                    // The violation and audited count properties are removed so trigger choices
                    // for a cross-cluster area cannot reference them.
                    _triggerPropertyList.Remove("MaxOccupancyViolationStatus");
                    _triggerPropertyList.Remove("MinOccupancyViolationStatus");
                    _triggerPropertyList.Remove("GroupMaxOccuViolationStatus");
                    _triggerPropertyList.Remove("GroupMinOccuViolationStatus");
                }
                
                //Cannot Use AudittedUserCountStatus Property in Triggers, Remove from List
                if (_triggerPropertyList.Contains("AudittedUserCountStatus"))
                {
                    _triggerPropertyList.Remove("AudittedUserCountStatus");
                }
            }

            // The shared tail runs for both branches. It resyncs the combo and cluster-picker
            // visibility, runs carpool validation (its errors appear on the controls) and
            // re-filters all unit-scoped pickers, with the lockout picker switching between
            // cross-cluster and same-unit lists.
            UpdateAreaTypeControls();
            
            this.DoCarpoolAreaTypeValidation();
            this.SetRootDoorWhereClause();
            SetAccessToolstripButtonsEnabledState();
            this.SetRootAdjacentAreaWhereClause();
            this.SetAreaLockoutWhereClause();
        }

        /// <summary>
        /// Returns false and flags both the area-type combo and the carpool checkbox when a
        /// cross-cluster type is combined with carpool, enabling both so the user can undo either
        /// choice; otherwise it returns true. Errors on both controls are cleared first so a
        /// resolved conflict leaves no stale message.
        /// </summary>
        private bool DoCarpoolAreaTypeValidation()
        {
            this.comboBoxAreaType.FormErrorProvider.SetError(this.comboBoxAreaType, string.Empty);
            this.checkBoxCarpoolArea.FormErrorProvider.SetError(this.checkBoxCarpoolArea, string.Empty);

            if (this.comboBoxAreaType.SelectedIndex == 1)
            {
                if (this.checkBoxCarpoolArea.Checked)
                {
                    this.checkBoxCarpoolArea.FormErrorProvider.SetError(this.checkBoxCarpoolArea, Resources.CrossClusterCannotBeCarpoolArea);
                    this.comboBoxAreaType.FormErrorProvider.SetError(this.comboBoxAreaType, Resources.CrossClusterCannotBeCarpoolArea);
                    this.checkBoxCarpoolArea.Enabled = true;
                    this.comboBoxAreaType.Enabled = true;
                    return false;
                }
                else
                {
                    // A valid cross-cluster area gets both carpool controls disabled, matching
                    // InitializeCarpoolAPB.
                    this.checkBoxCarpoolArea.Enabled = false;
                    this.checkBoxAllowAnyPerson.Enabled = false;
                }
            }
            else
            {
                this.checkBoxCarpoolArea.Enabled = true;
            }

            return true;
        }

        /// <summary>
        /// Sets all controls that relate to the screens occupancy options, the personnel group and the escorted tab v=to their default
        /// settings
        /// </summary>
        private void SetOccupancyEscortDemusterDataToDefaults()
        {
            //set up default  maximum and minimum occupancy
            _clusterArea.MaximumOccupancyRestriction = MaximumOccupancyType.NoRestriction;
            // Occupancy restrictions go back to NoRestriction with counts of 0, and both numeric
            // boxes are hidden behind their 'none' text boxes so the form matches the reset data.
            _clusterArea.MinimumOccupancyRestriction = MinimumOccupancyType.NoRestriction;
            this.comboBoxMaximumOccupancyType.SelectedIndex = 0;
            this.comboBoxMinimumOccupancyType.SelectedIndex = 0;
            _clusterArea.MaximumOccupancy = 0;
            this.textBoxMaxNone.Visible = true;
            this.numericUpDownMaximum.Visible = false;
            _clusterArea.MinimumOccupancy = 0;
            this.textBoxMinNone.Visible = true;
            this.numericUpDownMinimum.Visible = false;

            //delete the occupancy gropu records from the grid and teh personnel group from hte 
            //clusterarea
            this.dataGridViewPersonnelGroups.Rows.Clear();
            // After the grid rows are cleared, every personnel-group link in the container is
            // marked for deletion rather than removed from the container.
            foreach (object o in _clusterArea.Container)
            {
                if (o is IAreaPersonnelGroupLink)
                {
                    IAreaPersonnelGroupLink l = o as IAreaPersonnelGroupLink;
                    if (l != null)
                    {
                        l.MarkForDeletion = true;
                    }
                }
            }
            // The group limit and count options are unchecked and cleared on the area, along with
            // the dynamic area manager checkbox.
            this.checkBoxLimitAccess.Checked = false;
            this.checkBoxCountAccess.Checked = false;
            _clusterArea.PersonnelGroupAccessLimited = false;
            _clusterArea.PersonnelGroupCountAccess = false;
            this.checkBoxEnableDynamicAreaManager.Checked = false;

            //set up default escort options
            this.comboBoxEscortEnforcement.SelectedIndex = 1;
            // Escort enforcement is reset to combo index 1 with EscortEnforcementType.Type2 on the
            // area. The two values are set separately here, so they must be kept paired by hand.
            _clusterArea.EscortEnforcementOption = EscortEnforcementType.Type2;
            this.checkBoxEscortRequired.Checked = false;
            _clusterArea.EscortPresentRequired = false;

            //delete demusterer data
            _clusterArea.IsMusteringArea = false;
            // The demuster area ID is set to null rather than 0, and the demuster picker is
            // emptied and disabled together with unchecking the mustering checkbox.
            _clusterArea.SetNull("DemusterAreaID");
            this.selectionControlDemusterArea.Text = string.Empty;
            this.selectionControlDemusterArea.Enabled = false;
            this.checkBoxMusteringArea.Checked = false;
        }

        /// <summary>
        /// A picker property is changing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void triggers_SelectedPropertyValueChanging(object sender, ActionControlEventArgs e)
        {
            // For ViolationStatus, None is always added as an enum filter value. A cross-cluster
            // area also adds the audited user and visitor counts and the max, min, group max and
            // group min states.
            if (e.PropertyName.Equals("ViolationStatus"))
            {
                this._triggers.AddEnumFilterValue(AreaViolationStatus.None);
                if (_clusterArea.IsCrossClusterArea)
                {
                    this._triggers.AddEnumFilterValue(AreaViolationStatus.AudittedUserCount);
                    this._triggers.AddEnumFilterValue(AreaViolationStatus.AudittedVisitorCount);
                    this._triggers.AddEnumFilterValue(AreaViolationStatus.Max);
                    this._triggers.AddEnumFilterValue(AreaViolationStatus.Min);
                    this._triggers.AddEnumFilterValue(AreaViolationStatus.GroupMax);
                    this._triggers.AddEnumFilterValue(AreaViolationStatus.GroupMin);
                }
            }
            // Each occupancy violation property gets one filter value: MaximumReached for the two
            // max properties and MinimumReached for the two min properties. The checks are
            // separate ifs, but a property name matches at most one of them.
            if (e.PropertyName.Equals("MaxOccupancyViolationStatus"))
            {
                this._triggers.AddEnumFilterValue(MaximumOccupancyViolationState.MaximumReached);
            }
            if (e.PropertyName.Equals("MinOccupancyViolationStatus"))
            {
                this._triggers.AddEnumFilterValue(MinimumOccupancyViolationState.MinimumReached);
            }

            if (e.PropertyName.Equals("GroupMaxOccuViolationStatus"))
            {
                this._triggers.AddEnumFilterValue(MaximumOccupancyViolationState.MaximumReached);
            }
            if (e.PropertyName.Equals("GroupMinOccuViolationStatus"))
            {
                this._triggers.AddEnumFilterValue(MinimumOccupancyViolationState.MinimumReached);
            }
        }

        /// <summary>
        /// An action type has been changed, work out what constraints need to be allied
        /// to the browse/search panel
        /// </summary>
        /// <param name="sender">who sent the event</param>
        /// <param name="e">action type</param>
        private void triggers_SelectedActionChanged(object sender, ActionControlEventArgs e)
        {
            // A null action type leaves the existing constraints as they are.
            if (e.ActionType == null)
            {
                return;
            }

            // For ActivateEvent the old constraint is removed first, so exactly one new constraint
            // is added. The first live action item on the same property and value that targets a
            // panel event, or any such item on a cross-cluster area, limits the browse to
            // non-template panels with ControllerID 0; otherwise any non-template panel is
            // allowed.
            if (e.ActionType.Equals(typeof(ActivateEvent)))
            {
                this._triggers.RemoveActionConstraint(e.ActionType);

                string whereClause;
                foreach (IDataServiceObject o in _clusterArea.Container)
                {
                    IActionItem item = o as IActionItem;
                    // Items marked for deletion are skipped, so a removed trigger row no longer
                    // narrows the panel list.
                    if (item != null && !item.MarkForDeletion && item.PropertyName.Equals(e.PropertyName) && item.PropertyValue.Equals(e.PropertyValue))
                    {
                        if (TriggerUtilities.IsTargetPanelEvent((ActionItem) item) || _clusterArea.IsCrossClusterArea)
                        {
                            // Target a remote panel, only show non sharing panels
                            whereClause = "Template = 0 AND ControllerID = 0";
                            this._triggers.AddActionConstraint(typeof(ActivateEvent), true, whereClause, null, true);
                            return;
                        }
                    }
                }

                // default, any non template panels
                whereClause = "Template = 0";
                this._triggers.AddActionConstraint(typeof(ActivateEvent), true, whereClause, null, true);
            }
        }

        /// <summary>
        /// Both changing handlers pass the action item, property and value to
        /// CheckPersonnelCountTrigger; this schedule variant skips the check while no action type
        /// is chosen.
        /// </summary>
        private void triggers_SelectedScheduleChanging(object sender, ActionControlEventArgs e)
        {
            if (e.ActionType == null)
            {
                return;
            }

            CheckPersonnelCountTrigger(e.ActionItem, e.PropertyName, e.PropertyValue);
        }

        private void triggers_SelectedActionChanging(object sender, ActionControlEventArgs e)
        {
            CheckPersonnelCountTrigger(e.ActionItem, e.PropertyName, e.PropertyValue);
        }

        /// <summary>
        /// Called when the user changed the maximum occupancy combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxMaximumOccupancyType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            this.ClearMaxMinErrors();
            // The combo index is mapped to MaximumOccupancyType by the enum's declaration order,
            // so the combo items must follow the same order; for example, index 0 maps to the
            // first declared member. Any restriction other than NoRestriction then locks the
            // area-type combo.
            _clusterArea.MaximumOccupancyRestriction = (MaximumOccupancyType) (Enum.GetValues(typeof(MaximumOccupancyType)).GetValue(this.comboBoxMaximumOccupancyType.SelectedIndex));
            this.SetMaxMinLimitsDisplay();
            if (_clusterArea.MaximumOccupancyRestriction != MaximumOccupancyType.NoRestriction)
            {
                this.comboBoxAreaType.Enabled = false;
            }
        }

        /// <summary>
        /// Called when the user changed the minimum occupancy combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxMinimumOccupancyType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            this.ClearMaxMinErrors();
            // Same mapping by declaration order for MinimumOccupancyType, and a real minimum
            // restriction also locks the area-type combo.
            _clusterArea.MinimumOccupancyRestriction = (MinimumOccupancyType) (Enum.GetValues(typeof(MinimumOccupancyType)).GetValue(this.comboBoxMinimumOccupancyType.SelectedIndex));
            this.SetMaxMinLimitsDisplay();
            if (_clusterArea.MinimumOccupancyRestriction != MinimumOccupancyType.NoRestriction)
            {
                this.comboBoxAreaType.Enabled = false;
            }
        }

        /// <summary>
        /// Called when the  user changes the maximum number control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownMaximum_ValueChanged(object sender, System.EventArgs e)
        {
            this.ClearMaxMinErrors();
            // Zero is not accepted as a limit. A zero value is replaced by one, which raises
            // ValueChanged again and clears the errors a second time with a non-zero value.
            if (this.numericUpDownMaximum.Value == decimal.Zero)
            {
                this.numericUpDownMaximum.Value = decimal.One;
            }
        }

        /// <summary>
        /// Called when the  user changes the minimum number control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDownMinimum_ValueChanged(object sender, System.EventArgs e)
        {
            this.ClearMaxMinErrors();
            // Same rule as the maximum box: 0 is bumped to 1.
            if (this.numericUpDownMinimum.Value == decimal.Zero)
            {
                this.numericUpDownMinimum.Value = decimal.One;
            }
        }

        /// <summary>
        /// Called when the user presses the add occupancy group button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonOccupancyGroupAdd_Click(object sender, System.EventArgs e)
        {
            // The new link is created through the server connection, added to the area's container
            // and then shown as a grid row. The area type is then locked, as it is for an
            // occupancy restriction.
            AreaPersonnelGroupLink newLink = (AreaPersonnelGroupLink) ClientServerConnection.Instance.CreateObject(typeof(AreaPersonnelGroupLink));
            _clusterArea.Container.Add(newLink);
            this.AddGroupLinkToGrid(newLink);
            this.comboBoxAreaType.Enabled = false;
        }

        /// <summary>
        /// Called when the user presses the remove occupancy group button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButtonOccupancyGroupRemove_Click(object sender, System.EventArgs e)
        {
            // Rows are walked from the end, so removing a row does not shift the indexes still to
            // be visited.
            for (int i = this.dataGridViewPersonnelGroups.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow row = this.dataGridViewPersonnelGroups.Rows[i];
                if (row.Selected)
                {
                    IAreaPersonnelGroupLink link = row.Tag as IAreaPersonnelGroupLink;
                    if (link != null)
                    {
                        // A link that was never saved is dropped from the container, while a saved
                        // link is only marked for deletion. The grid row is removed either way,
                        // including rows with no link in their Tag.
                        if (link.State == ObjectState.New)
                        {
                            _area.Container.Remove(link);
                        }
                        else
                        {
                            link.MarkForDeletion = true;
                        }
                    }
                    this.dataGridViewPersonnelGroups.Rows.Remove(row);
                }
            }
            // The group checkbox states are recomputed once, after all removals.
            this.SetPersonnelGroupCheckBoxesEnabled();
        }

        #endregion
    }
}
