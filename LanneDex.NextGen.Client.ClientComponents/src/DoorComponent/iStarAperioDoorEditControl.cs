/*
 * Edit control for an Aperio door on an iStar controller, built on iStarDoorEditControl and
 * trimmed to what this single-reader door supports. Setting DataObject stores the typed door and
 * pins its controller and parent type to iStarController. For non-templates it also loads the
 * selection controls. The Load handler, attached only at run time, hides status rows and tabs,
 * disables unsupported options, sets the parent form's maintenance-mode checkbox by operator
 * permission and fills the timing checkboxes. Saving clears the double-swipe settings and copies
 * the checkbox state back before the base save, so Load must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc ;
using LanneDex.CrossFire.Common.Objects ;
using LanneDex.CrossFire.Common.VideoObjects ;
using LanneDex.CrossFire.Common.Shared ;

using Infragistics.Win.UltraWinExplorerBar ;

using LanneDex.CrossFire.Client ;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponents ;
using LanneDex.CrossFire.Client.VideoClientComponents ;

using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
	public class iStarAperioDoorEditControl : iStarDoorEditControl
    {
        #region Private Data Members
        /// <summary>
        /// Typed reference to the object passed to DataObject, which the getter returns.
        /// </summary>
        private IiStarAperioDoor _iStarAperioDoor;
        #endregion
	    #region Public Properties
        public override IDataServiceObject DataObject
        {
            get
            {
                return _iStarAperioDoor;
            }
            set
            {
                // When an object is replaced, the new one inherits the current door's ParentID so
                // it stays under the same parent.
                if (_iStarAperioDoor != null)
                {
                    value.Property["ParentID"] = _iStarAperioDoor.ParentID;
                }
                // value must implement IiStarAperioDoor; otherwise the cast yields null and the
                // next line throws NullReferenceException.
                _iStarAperioDoor = value as IiStarAperioDoor;
                _iStarAperioDoor.ControllerClassType = typeof(iStarController);
                _iStarAperioDoor.ParentClassType = typeof(iStarController);
                // Controller and parent types are set before the base setter runs, so the base
                // receives the object with them already in place.
                base.DataObject = value;

                // Templates skip loading device keys and IDs into the selection controls.
                if (!_iStarAperioDoor.Template)
                {
                    InitializeSelectionControls();
                }

                Utilities.XFTrace(_traceSwitch, System.Diagnostics.TraceLevel.Verbose, "New iStarAperioDoor DataObject Set");
            }
        }
        #endregion
		public iStarAperioDoorEditControl()
		{
            // The following line is required for the Win Form Designer to function correctly with ActionBoards(Triggers). Do Not remove
            if(LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // Because the Load handler is wired only outside design mode, design-time
                // instances never run it.
                this.Load += new EventHandler(this.iStarAperioDoorEditControl_Load);
            }
		}
		
        #region Private Methods
        /// <summary>
        /// Runs when the control loads. It hides status rows for features this door lacks and
        /// removes the monitoring, areas/zones, double-swipe and conditional-access tabs. It then
        /// applies maintenance-mode permissions and sets the initial checkbox values.
        /// </summary>
        private void iStarAperioDoorEditControl_Load(object sender, System.EventArgs e)
        {
            labelDoorOpenAlarmStatus.Visible = false;
            textBoxDoorOpenAlarmStatus.Visible = false;

            labelLockUnsecuredStatus.Visible = false;
            textBoxLockUnsecuredStatus.Visible = false;

            labelLockTamperStatus.Visible = false;
            textBoxLockTamperStatus.Visible = false;

            labelDSMTamperStatus.Visible = false;
            textBoxDSMTamperStatus.Visible = false;

            labelConditionalAccessStatus.Visible = false;
            textBoxConditionalAccessStatus.Visible = false;

            DimControlsForAperio();

            tabControlDoor.TabPages.Remove(tabPageDoorMonitoring);
            tabControlDoor.TabPages.Remove(tabPageAreasZones);
            tabControlDoor.TabPages.Remove(tabPageDoubleSwipe);
            tabControlDoor.TabPages.Remove(tabPageConditionalAccess);

            labelDoubleSwipeStatus.Visible = false;
            textBoxDoubleSwipeStatus.Visible = false;
            // For the double-swipe, entrance reader and REX status boxes, LiveData is turned off
            // as well as visibility.
            textBoxDoubleSwipeStatus.LiveData = false;

            labelEntranceReaderStatus.Visible = false;
            textBoxEntranceReaderStatus.Visible = false;
            textBoxEntranceReaderStatus.LiveData = false;

            labelRexStatus.Visible = false;
            textBoxRexStatus.Visible = false;
            textBoxRexStatus.LiveData = false;

            // Rows shift up one slot. The REX row takes the entrance reader's position and size,
            // and only then is the entrance reader's overwritten with the double-swipe row's, so
            // this order must stay.
            labelRexStatus.Location = labelEntranceReaderStatus.Location;
            labelRexStatus.Size = labelEntranceReaderStatus.Size;
            textBoxRexStatus.Location = textBoxEntranceReaderStatus.Location;

            labelEntranceReaderStatus.Location = labelDoubleSwipeStatus.Location;
            labelEntranceReaderStatus.Size = labelDoubleSwipeStatus.Size;
            textBoxEntranceReaderStatus.Location = textBoxDoubleSwipeStatus.Location;

            // Disable maintenance mode controls if the operator is not permitted..
           IClientComponent door = ClientComponentsManager.GetComponent(_iStarAperioDoor.ClassType);
           string doorType = door.GetType().ToString();

           // Both the maintenance-on and maintenance-off permissions must hold for this door's
           // key, checked under the runtime type name of the door's client component. If either is
           // missing, the checkbox is disabled.
           if (ClientComponentsManager.TheCurrentOperator.CanDo(door.GetType().ToString(), MaintenanceModeOnExecutor.MenuID, _iStarAperioDoor.ObjectKey) &&
               ClientComponentsManager.TheCurrentOperator.CanDo(door.GetType().ToString(), MaintenanceModeOffExecutor.MenuID, _iStarAperioDoor.ObjectKey))
            {
                // The checkbox is looked up by name on the parent form, so the control must be
                // hosted on a form that has a checkBoxMaintenanceMode control.
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;            
                if (maintenanceModeCheckBox != null)
                {
                    MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);
                    DoorToolTip.SetToolTip(maintenanceModeCheckBox, global::LanneDex.NextGen.Client.ClientComponents.Properties.Resources.DoorMaintenanceModeToolTipText);
                    // In both branches the checkbox shows the door's current MaintenanceMode.
                    maintenanceModeCheckBox.Checked = _door.MaintenanceMode;
                }
            }
            else
            {
                maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;            
                MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
                maintenanceModeCheckBox.Checked = _door.MaintenanceMode;
            }

            // Once the door has been saved, its DSM, entrance reader and RTE selections are fixed;
            // only a new door can pick them.
            if (_iStarAperioDoor.State != ObjectState.New)
            {
                selectionControlDSM.Enabled = false;
                selectionControlEntranceReader.Enabled = false;
                selectionControlRTE.Enabled = false;
            }

            // This runs after DimControlsForAperio, so the delay-relock checkbox shows the stored
            // value even though it is disabled.
            InitializeTimingOptionCheckBoxes();
        }
        #endregion

        #region Overrides 
        /// <summary>
        /// Sets double-swipe permission to disabled and nulls its personnel group and relock
        /// schedule IDs, since the device does not support them. It also copies the
        /// maintenance-mode checkbox into the door before the base save. maintenanceModeCheckBox is
        /// assigned in the Load handler, so Load must precede Saving.
        /// </summary>
        public override void Saving(object sender, SaveObjectEventArgs args)
        {
            _iStarAperioDoor.DoubleSwipePermission = DoubleSwipePermission.Disabled; // set as disabled because device does not support this
            _door.SetNull("DoubleSwipePersonnelGroupID"); // Device does not support this
            _door.SetNull("DoubleSwipeRelockScheduleID"); // Device does not support this
            _door.MaintenanceMode = maintenanceModeCheckBox.Checked;
            base.Saving(sender, args);
        }

        /// <summary>
        /// Limits trigger properties to admit, alarm state, open and reject-limit status. It then
        /// loads the base and iStar door actions and narrows the choices offered by the
        /// ActivateOutput action.
        /// </summary>
        public override void GetTrigger()
        {
            _triggerPropertyList = new List<string>();
            _triggerPropertyList.Add("AdmitStatus");
            _triggerPropertyList.Add("AlarmStateStatus");
            _triggerPropertyList.Add("OpenStatus");
            _triggerPropertyList.Add("RejectLimitReachedStatus");

            _triggers.ValidProperties = _triggerPropertyList;
            string controllerClassType = string.Empty;
            // The DataObject setter sets ControllerClassType to iStarController, so with that
            // value either branch yields iStarController's full name.
            if (_iStarAperioDoor.ControllerClassType.FullName == typeof(iStarController).FullName)
            {
                controllerClassType = _iStarAperioDoor.ControllerClassType.FullName;
            }
            else
            {
                controllerClassType = typeof(iStarController).FullName;
            }

            TriggerUtilities.GetBaseTriggerActions(_triggers, controllerClassType, false);
            TriggerUtilities.GetIStarDoorTriggerActions(_triggers, controllerClassType, true);

            // The existing ActivateOutput constraint is dropped before a new one is added. The new
            // one offers only non-template general outputs of this door's controller class type,
            // with a grouping filter on the Output type name.
            _triggers.RemoveActionConstraint(typeof(ActivateOutput));
            _triggers.AddActionConstraint(typeof(ActivateOutput), true,
                string.Format("ControllerClassType = '{0}' " +
                              "AND OutputType = {1} " +
                              "AND Template = 0",
                              _iStarAperioDoor.ControllerClassType.FullName,
                              (int)OutputTypes.General)
                              , new object[0]
                , true, string.Format("GroupType = '{0}' or ObjectID = 1665", typeof(Output).FullName), new object[0], false, typeof(Output).FullName);
                
        }
        #endregion
        
        #region Timing Options
        /// <summary>
        /// Copies five timing flags from the door into their checkboxes. It reads _iStarAperioDoor,
        /// so DataObject must be set first.
        /// </summary>
        public void InitializeTimingOptionCheckBoxes()
        {
            checkBoxAlwaysShuntExpire.Checked = _iStarAperioDoor.AlwaysUseShuntExpire;
            checkBoxShuntFullTime.Checked = _iStarAperioDoor.ShuntCancelDisable;
            checkBoxDelayRelockValid.Checked = _iStarAperioDoor.RelockExpiration;
            checkBoxReportNonAlarms.Checked = _iStarAperioDoor.ReportNonAlarms;
            checkBoxReadersContinous.Checked = _iStarAperioDoor.ContinuouslyActive;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Loads each device's object key into its selection control and keeps the matching IDs in
        /// base-class fields. It is called from the DataObject setter only for non-templates.
        /// </summary>
        private void InitializeSelectionControls()
        {
            selectionControlDSM.Value = _iStarAperioDoor.DoorSwitchObjectKey;
            selectionControlDoorLock.Value = _iStarAperioDoor.DoorLockObjectKey;
            selectionControlAltShunt.Value = _iStarAperioDoor.SecondaryRelayObjectKey;
            selectionControlRTE.Value = _iStarAperioDoor.RTEObjectKey;
            selectionControlShuntExpiration.Value = _iStarAperioDoor.ShuntExpirationRelayObjectKey;
            selectionControlEntranceReader.Value = _iStarAperioDoor.InReaderObjectKey;
            selectionControlExitReader.Value = _iStarAperioDoor.OutReaderObjectKey;

            _dsmInputId = _iStarAperioDoor.DoorSwitchID;
            _rteInputId = _iStarAperioDoor.RTEID;
            _doorLockId = _iStarAperioDoor.DoorLockID;
            _shuntExpireId = _iStarAperioDoor.ShuntExpirationRelayID;
            _altShuntId = _iStarAperioDoor.SecondaryRelayID;
            _inReaderId = _iStarAperioDoor.InReaderID;
            _outReaderId = _iStarAperioDoor.OutReaderID;
        }

        private void DimControlsForAperio()
        {
            //Ap is a form C device and as such the phsyical unlocking of the lock cannot be done from the software level.  
            //Functionality is instead moved from software to hardware for C8000
            checkBoxUnlockOnRTE.Checked = true;
            // Unlock on RTE is forced on and locked so the operator cannot clear it.
            checkBoxUnlockOnRTE.Enabled = false;

            //1x1 doors support only a single reader on the entrance side
            selectionControlExitReader.Enabled = false;
            // Delay-relock-on-valid is disabled along with the exit reader, but its value is still
            // filled in by InitializeTimingOptionCheckBoxes.
            checkBoxDelayRelockValid.Enabled = false;

            //This door focuses on the Aperio On-Board utility and is firmly a 1x1 door.
            selectionControlAltShunt.Enabled = false;
            selectionControlShuntExpiration.Enabled = false;
            dateTimePickerAltShunt.Enabled = false;
            dateTimePickerShuntExp.Enabled = false;
            textBoxDelayRelock.Enabled = false;
        }
        #endregion
	}
}
