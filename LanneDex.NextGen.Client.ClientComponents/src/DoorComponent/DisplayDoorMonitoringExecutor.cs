/*
 * Builds and opens a monitoring window for one door, with a live list of the door's inputs on one
 * side and, on the other, a list of causes: door state, the two readers, RTE and six alarm groups,
 * each with its manual actions. ShowOnContextMenu decides whether the command is offered and
 * caches the door and its key in ClientComponent.Tag. Execute then rebuilds the cause tables
 * through InitializeCauseListAttributes, reads the inputs collection and shows the form.
 * InitializeCauseListAttributes fills five parallel arrays in which index i describes the same
 * cause, and CauseDescriptors zips them together with a per-door availability flag.
 * ClientComponent must be set, with at least one data object key, before CauseDescriptors or
 * Execute is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponents.DynamicViews;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.ReaderComponent;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// Display Monitoring Executor for Door Object Type
    /// </summary>
    public class DisplayDoorMonitoringExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.ICauseListExecutor
    {
        #region Private Fields

        /// <summary>
        /// component that is attached to the executor
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Key of an object
        /// </summary>
        private ObjectKey _objectKey;

        /// <summary>
        /// Array of cause names
        /// </summary>
        private string[] _causeNames;

        /// <summary>
        /// Array of property names
        /// </summary>
        private string[] _propertyNames;

        /// <summary>
        /// Bidimensional array of manual action executors
        /// </summary>
        private ManualActionExecutor[][] _manualActionExecutors;

        /// <summary>
        /// Array of property names per cause
        /// </summary>
        private string[][] _statePropertyNames;

        /// <summary>
        /// IDoor of an object
        /// </summary>
        private IiStarDoor _door;

        /// <summary>
        /// Keys of an object
        /// </summary>
        private ObjectKey[] _objectKeys;

        #endregion Private Fields

        #region public properties

        /// <summary>
        /// Fills the cause tables on first read only, then returns one descriptor per cause in the
        /// fixed order of _causeNames. A cause is available unless the door reports that it does
        /// not support that feature. For example, a door whose IsSupportRTEFunctions() is false
        /// yields a descriptor at index 3 with the flag false, while the other nine stay true. If
        /// the door lookup produced null, the loop is skipped and every descriptor is unavailable,
        /// because a new bool array starts all false.
        /// </summary>
        public virtual IEnumerable<CauseListDescriptor> CauseDescriptors
        {
            get
            {
                if (_causeNames == null)
                {
                    this.InitializeCauseListAttributes();
                }

                // used to know which causes are relevant
                bool[] availableCauseList = new bool[_causeNames.Length];
                if (_door != null)
                {
                    // used to know which causes are relevant
                    for (int i = 0; i < _causeNames.Length; i++)
                    {
                        // Each cause starts as available, and the first branch below whose
                        // resource name matches and whose support check fails clears the flag.
                        availableCauseList[i] = true;
                        //RTE Functions cause
                        if (_causeNames[i] == Resources.RTEFunctionsCauses && !_door.IsSupportRTEFunctions())
                        {
                            availableCauseList[i] = false;
                        }

                        //DoorForcedAlarms cause
                        else if (_causeNames[i] == Resources.DoorForcedAlarmsCauses && !_door.IsSupportDoorForcedAlarms())
                        {
                            availableCauseList[i] = false;
                        }

                        //DSMTamperAlarms cause
                        else if (_causeNames[i] == Resources.DSMTamperAlarmsCauses && !_door.IsSupportDSMTamperAlarms())
                        {
                            availableCauseList[i] = false;
                        }

                        //DoorHeldAlarms cause
                        else if (_causeNames[i] == Resources.DoorHeldAlarmsCauses && !_door.IsSupportDoorHeldAlarms())
                        {
                            availableCauseList[i] = false;
                        }

                        //LockTamperAlarms cause
                        else if (_causeNames[i] == Resources.LockTamperAlarmsCauses && !_door.IsSupportLockTamperAlarms())
                        {
                            availableCauseList[i] = false;
                        }

                        //LockUnsecuredAlarms cause
                        else if (_causeNames[i] == Resources.LockUnsecuredAlarmsCauses && !_door.IsSupportLockUnsecuredAlarms())
                        {
                            availableCauseList[i] = false;
                        }

                        //DoorOpenTamperAlarms cause
                        else if (_causeNames[i] == Resources.DoorOpenTamperAlarmsCauses && !_door.IsSupportDoorOpenTamperAlarms())
                        {
                            availableCauseList[i] = false;
                        }
                    }
                }

                // The index picks the matching entry of the property, key and executor arrays, so
                // those arrays must keep the same length and order as _causeNames.
                return _causeNames.Select((string name, int index) =>
                     new CauseListDescriptor(name, _propertyNames[index], _objectKeys[index], _manualActionExecutors[index], availableCauseList[index])).ToArray();
            }
        }

        /// <summary>
        /// Attached component property
        /// </summary>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
                // Assigning null ends in an ArgumentException, while Execute(object, EventArgs)
                // clears the field itself after disposing the component.
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Gets the icon to display in menus.
        /// </summary>
        /// <value>The icon.</value>
        public Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public string DisplayName
        {
            get { return Resources.DisplayDoorMonitoringExecutor; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is separator.
        /// </summary>
        /// <value><c>true</c> if separetor; otherwise, <c>false</c>.</value>
        public bool Separator
        {
            get { return true; }
        }

        /// <summary>
      /// Gets a value indicating whether [show on context menu].
      /// </summary>
      /// <value>
      /// 	<c>true</c> if [show on context menu]; otherwise, <c>false</c>.
      /// </value>
        public bool ShowOnContextMenu
        {
            get
            {
                // The command is offered only for a single selection, so no keys or several keys
                // hide it.
                if (_component.DataObjectKeys == null || _component.DataObjectKeys.Count != 1)
                {
                    return false;
                }

                // The key is kept for Execute, which uses it in place of reading the selection
                // again.
                _objectKey = (ObjectKey)ClientComponent.DataObjectKeys[0];
                // Accepts iStarDoor and types whose direct base is iStarDoor. A type further down
                // fails the BaseType test and reaches the final return true without the door
                // checks below.
                if (_objectKey.ClassType == typeof(iStarDoor) ||
                    _objectKey.ClassType.BaseType == typeof(iStarDoor))
                {

                    // Doors flagged as templates in the key's tag properties get no monitoring
                    // command.
                    if (_objectKey.GetTagProperty<bool>("Template"))
                    {
                        return false;
                    }
                    IiStarDoor dataObject = null;
                    // Tag holds a pair [door object, key it was loaded for], the same layout the
                    // unlock executors use, so the server lookup is skipped when the cached key
                    // equals this one.
                    if (ClientComponent.Tag != null && ClientComponent.Tag[0] is iStarDoor
                        && ClientComponent.Tag.Length > 1 && object.Equals(ClientComponent.Tag[1], _objectKey))
                    {
                        dataObject = ClientComponent.Tag[0] as IiStarDoor;
                    }
                    else
                    {
                        dataObject = ClientServerConnection.Instance.FindObject(_objectKey, false) as IiStarDoor;
                    }

                    if (dataObject != null)
                    {
                        // The cache is refreshed before the controller check, so a later query for
                        // the same key reuses this door even when this query returns false.
                        ClientComponent.Tag = new object[] { dataObject, _objectKey };
                        // A door whose controller is disabled cannot be monitored.
                        if (!CommonObjectUtilities.IsControllerEnabled(dataObject.ControllerObjectKey))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }             
                else if (_objectKey.ClassType == typeof(Group))
                {
                    // A group is not offered this command, while any other single object type that
                    // is not a door is offered it.
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show ellipsis].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show ellipsis]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowElipsis
        {
            get { return true; }
        }

        #endregion public properties

        #region public methods
        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
        public void Execute(object sender, EventArgs args)
        {
            // The form shown by Execute(args) stays open, and only the attached component is
            // disposed and its reference dropped, so ClientComponent must be assigned again before
            // the executor is used again.
            this.Execute(args);
            // release memory
            if (_component != null)
            {
                _component.Dispose();
            }

            _component = null;
        }

        /// <summary>
        /// Executes the Display Monitoring Executor for Door Object Type
        /// </summary>
        /// <param name="args">The <see cref="T:System.EventArgs" /> instance containing the event data.</param>
        /// <returns>Form</returns>
        public object Execute(EventArgs args)
        {
            // A DataServiceException while reading the door, its readers or its inputs is
            // swallowed and no form appears, and the method returns null on every path.
            try
            {
                // The cause attributes are rebuilt on every execution so that they describe the
                // door selected now.
                this.InitializeCauseListAttributes();

                // first object belongs to door object
                if (_objectKey == null)
                {
                    // This fallback applies when ShowOnContextMenu has not run, taking the first
                    // selected key, and the as cast yields null when that entry is not an
                    // ObjectKey.
                    _objectKey = ClientComponent.DataObjectKeys[0] as ObjectKey;
                }

                if (_objectKey == null)
                {
                    // The last fallback is the key of the door loaded by
                    // InitializeCauseListAttributes just above.
                    _objectKey = _door.ObjectKey;
                }

                // The first key value is read as the integer door ID, used both to fetch the
                // inputs and to tag the form.
                int doorID = (int)_objectKey.Values[0];
                // The name stored in the key's tag properties is formatted into the form title
                // below.
                string doorName = _objectKey.GetTagProperty<string>("Name");

                IDataServiceCollection inputsCol = iStarDoorUtilities.GetInputsCollection(doorID);
                DynamicViewControl dynamicViewControl = SetUpDoorInputsDynamicView(inputsCol);

                // The cause control receives the arrays exactly as InitializeCauseListAttributes
                // built them, together with the per-cause state property lists, and without the
                // availability flags that CauseDescriptors computes.
                MultipleCauseListControlWithSelection control = new MultipleCauseListControlWithSelection();
                control.ManualActionExecutors = _manualActionExecutors;
                control.StatePropertyNames = _statePropertyNames;
                control.PropertyNames = _propertyNames;
                control.CauseNames = _causeNames;
                control.ObjectKeys = _objectKeys;
                DisplayMonitoringInputsForm monitoringForm = new DisplayMonitoringInputsForm();
                control.Dock = DockStyle.Fill;
                // The form starts at 800 by 700 pixels but can be shrunk to 50 by 50, and
                // FixedPanel.None lets both splitter panels resize with it.
                monitoringForm.Size = new Size(800, 700);
                monitoringForm.MinimumSize = new Size(50, 50);
                monitoringForm.Panel1.Controls.Add(dynamicViewControl);
                monitoringForm.Panel2.Controls.Add(control);
                monitoringForm.ControlSplitContainer.FixedPanel = FixedPanel.None;
                monitoringForm.Text = string.Format(Resources.DoorMonitoringFormTitle, doorName);
                monitoringForm.DoorID = doorID;
                // A door component is fetched only to borrow its icon and is disposed right after,
                // and the form keeps its default icon when none is found.
                IClientComponent component = LanneDex.CrossFire.Client.Core.ClientComponentsManager.GetComponent(typeof(iStarDoor), false);
                if (component != null)
                {
                    Icon icon = component.DisplayIcon;
                    if (icon != null)
                    {
                        monitoringForm.Icon = icon;
                    }

                    component.Dispose();
                }

                // display the form
                monitoringForm.Show(Application.OpenForms.Count == 0 ? null : Application.OpenForms[0]);
            }
            catch (DataServiceException)
            {
                // the door data could not be read, so the form is not displayed
            }

            return null;
        }

        #endregion public methods

        /// <summary>
        /// Method that is being used to create an dynamic view control for Inputs on Door
        /// </summary>
        /// <param name="collection">Collection containing input objects</param>
        /// <returns>Dynamic View Control</returns>
        private DynamicViewControl SetUpDoorInputsDynamicView(IDataServiceCollection collection)
        {
            // set-up dynamic view
            DynamicView view = ClientServerConnection.Instance.CreateObject(typeof(DynamicView)) as DynamicView;
            // If the server does not return a DynamicView, the control is still built, but its
            // DataObject is null and no columns are defined.
            if (view != null)
            {
                view.ViewObjectType = typeof(iStarInput).FullName;
                List<SelectionColumn> selectionColumns = new List<SelectionColumn>();
                // Four columns are added in this order (name, input type, armed status, active
                // status), each with LiveValue set.
                SelectionColumn selCol = new SelectionColumn(typeof(iStarInput), "Name"); selCol.LiveValue = true; selectionColumns.Add(selCol);
                selCol = new SelectionColumn(typeof(iStarInput), "InputType"); selCol.LiveValue = true; selectionColumns.Add(selCol);
                selCol = new SelectionColumn(typeof(iStarInput), "ArmedStatus"); selCol.LiveValue = true; selectionColumns.Add(selCol);
                selCol = new SelectionColumn(typeof(iStarInput), "ActiveStatus"); selCol.LiveValue = true; selectionColumns.Add(selCol);
                view.SelectionColumns = selectionColumns.ToArray();
            }

            DynamicViewControl dynamicViewControlStatus = new DynamicViewControl();
            dynamicViewControlStatus.SubstituteDefaultView = false;
            dynamicViewControlStatus.Dock = DockStyle.Fill;
            dynamicViewControlStatus.AutoSize = true;
            dynamicViewControlStatus.EnablePrintButton = true;
            // Refresh, group-by, card view and recall-query buttons are turned off, while print,
            // filter and view buttons stay on, and the rows come from the inputs collection passed
            // in.
            dynamicViewControlStatus.EnableRefreshButton = false;
            dynamicViewControlStatus.EnableFilterByButton = true;
            dynamicViewControlStatus.EnableViewButton = true;
            dynamicViewControlStatus.EnableGroupByButton = false;
            dynamicViewControlStatus.EnableCardViewButton = false;
            dynamicViewControlStatus.EnableRecallQueryButton = false;
            dynamicViewControlStatus.DataObject = view;
            dynamicViewControlStatus.Name = "Doors Inputs";
            dynamicViewControlStatus.DataCollection = collection;
            dynamicViewControlStatus.DisplayHeader = true;

            return dynamicViewControlStatus;
        }

        /// <summary>
        /// Initialize statuses and commands for doors
        /// </summary>
        private void InitializeCauseListAttributes()
        {
            // Every call creates new executor instances and replaces all five arrays, so
            // descriptors handed out earlier keep their own executors. Row 0 holds the door lock
            // actions, rows 1 and 2 both offer PIN enable and PIN disable, and rows 3 to 9 hold an
            // enable/disable pair for RTE and for each of six alarm groups.
            LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] doorCauses = 
               { 
                   new LockDoor(),
                   new UnlockDoor(),
                   new iStarMomentUnlockDoorExecutor()
               };

            LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] inReaderCauses = 
                { 
                    new NextGen.Client.ClientComponents.ReaderComponent.PinEnabled(),
                    new NextGen.Client.ClientComponents.ReaderComponent.PinDisabled()
                };

            LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] outReaderCauses = 
                { 
                   new NextGen.Client.ClientComponents.ReaderComponent.PinEnabled(),
                   new NextGen.Client.ClientComponents.ReaderComponent.PinDisabled()
                };

            this._manualActionExecutors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[][] { 
                    doorCauses,
                    inReaderCauses, 
                    outReaderCauses,
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new iStarDoorRTEEnableExecutor(), new iStarDoorRTEDisableExecutor() },
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new iStarDoorForcedAlarmEnableExecutor(), new iStarDoorForcedAlarmDisableExecutor() },
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new iStarDoorDSMTamperAlarmEnableExecutor(), new iStarDoorDSMTamperAlarmDisableExecutor() },
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new iStarDoorHeldOpenAlarmEnableExecutor(), new iStarDoorHeldOpenAlarmDisableExecutor() },
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new iStarDoorLockTamperAlarmEnableExecutor(), new iStarDoorLockTamperAlarmDisableExecutor() },
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new iStarDoorLockUnsecuredAlarmEnableExecutor(), new iStarDoorLockUnsecuredAlarmDisableExecutor() },
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new iStarDoorOpenAlarmEnableExecutor(), new iStarDoorOpenAlarmDisableExecutor() }
                  };

            // These are the state properties shown per cause: three for the door row, two for each
            // reader row and one for each feature row.
            this._statePropertyNames = new string[][] {
                new string[] { "OpenStatus", "AlarmStateStatus", "ModeStatusCombo" },
                new string[] { "PinRequiredStatus", "CommunicationOkStatus" },
                new string[] { "PinRequiredStatus", "CommunicationOkStatus" },
                new string[] { "RTEEnableStatus" },
                new string[] { "DoorForcedAlarmsEnableStatus" },
                new string[] { "DSMTamperAlarmsEnableStatus" },
                new string[] { "DoorHeldAlarmsEnableStatus" },
                new string[] { "LockTamperAlarmsEnableStatus" },
                new string[] { "LockUnsecuredAlarmsEnableStatus" },
                new string[] { "DoorOpenTamperAlarmsEnableStatus" }
            };

            // The door is always loaded from the component's first data key, whatever _objectKey
            // holds, so this call needs ClientComponent set with a non-empty key list.
            this._door = ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey).Downcast<IiStarDoor>();
            // Each cause has one property here, and the door row uses ModeStatus while its state
            // list holds three other properties.
            _propertyNames = new string[]
            {
               "ModeStatus",
               "PinRequiredStatus",
               "PinRequiredStatus",
               "RTEEnableStatus",
               "DoorForcedAlarmsEnableStatus",
               "DSMTamperAlarmsEnableStatus",
               "DoorHeldAlarmsEnableStatus",
               "LockTamperAlarmsEnableStatus",
               "LockUnsecuredAlarmsEnableStatus",
               "DoorOpenTamperAlarmsEnableStatus"
            };

            // CauseDescriptors matches these display names against the same resource strings to
            // pick each feature check.
            this._causeNames = new[] {
                 Resources.ShowLockedStateCauses,
                 Resources.OutReaderCauses,
                 Resources.InReaderCauses,
                 Resources.RTEFunctionsCauses,
                 Resources.DoorForcedAlarmsCauses,
                 Resources.DSMTamperAlarmsCauses,
                 Resources.DoorHeldAlarmsCauses,
                 Resources.LockTamperAlarmsCauses,
                 Resources.LockUnsecuredAlarmsCauses,
                 Resources.DoorOpenTamperAlarmsCauses
            };

            // Both readers are looked up through the keys stored on the door.
            IiStarReader outReader = ClientServerConnection.Instance.FindObject(this._door.OutReaderObjectKey).Downcast<IiStarReader>();
            IiStarReader inReader = ClientServerConnection.Instance.FindObject(this._door.InReaderObjectKey).Downcast<IiStarReader>();

            // When a reader lookup gives null, slot 1 or 2 falls back to the reader key held on
            // the door, and all eight remaining slots point at the door itself.
            this._objectKeys = new[] {
               this._door.ObjectKey,
               outReader == null ? this._door.OutReaderObjectKey : outReader.ObjectKey,
               inReader == null ? this._door.InReaderObjectKey : inReader.ObjectKey,
               this._door.ObjectKey,
               this._door.ObjectKey,
               this._door.ObjectKey,
               this._door.ObjectKey,
               this._door.ObjectKey,
               this._door.ObjectKey,
               this._door.ObjectKey
            };
        }
    }
}
