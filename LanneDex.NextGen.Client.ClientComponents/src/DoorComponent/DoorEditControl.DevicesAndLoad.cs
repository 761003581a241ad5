/*
 * Part of the door editor control. The Save methods compare the device ids picked in the selection
 * controls (_dsmInputId, _rteInputId, _doorLockId, _inReaderId, _outReaderId) with what the door
 * holds now. When an id has changed, they release the old input, output or reader, claim the new
 * one, add both to _door.Container and store the new object key on the door. The accept handlers
 * keep those id fields in step with the pickers. The selection-pressed handlers build each
 * picker's where clause and fill the shared _args array just before the picker queries. The Load
 * code and LoadBaseTemplateEditor choose which tabs and selectors appear, depending on
 * UseApcControls, the controller type and whether the door is a template.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using InputObject = LanneDex.NextGen.Common.SecurityObjects.Input;
using OutputObject = LanneDex.NextGen.Common.SecurityObjects.Output;
using ReaderObject = LanneDex.NextGen.Common.SecurityObjects.Reader;
using System.Diagnostics.Contracts;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    public partial class DoorEditControl : UserControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Returns false and sets args.CancelArgs.Cancel when the chosen input already belongs to a
        /// group. It returns false without cancelling when the data service throws. It returns true
        /// when the switch is valid or unchanged. Example: the door has switch 12 and the user
        /// picks 30, so input 12 is released, input 30 is claimed as a DoorSwitch, and
        /// DoorSwitchObjectKey becomes (Input, 30).
        /// </summary>
        protected bool SaveDoorSwitch(SaveObjectEventArgs args)
        {
            try
            {
                // Empty picker text means the switch was cleared, so the id drops to 0 and the
                // group check is skipped.
                if (string.IsNullOrEmpty(selectionControlDSM.Text))
                {
                    _dsmInputId = 0;
                }
                else if (_dsmInputId > 0)
                {
                    // ValidateObjectInGroup returns the group's name, or an empty string when the
                    // input is in no group, so any non-empty result blocks the assignment.
                    var groupName = ValidateObjectInGroup(InputType, _dsmInputId);
                    if (!string.IsNullOrEmpty(groupName))
                    {
                        string errorMessage = string.Format(Resources.MemberOfGroup, selectionControlDSM.Text, groupName);
                        // Switches to the General tab so the error icon on the picker is visible
                        // before the save is cancelled.
                        tabControlDoor.SelectedTab = tabPageGeneral;
                        selectionControlDSM.FormErrorProvider.SetError(selectionControlDSM, errorMessage);
                        args.CancelArgs.Cancel = true;
                        return false;
                    }
                }
                // Nothing is touched when the id is unchanged, so saving an unedited door rewrites
                // no inputs.
                if (_door.DoorSwitchID != _dsmInputId)
                {
                    ObjectKey key;
                    // Releases the previous switch input: its owner is cleared and it is added to
                    // the door's container with the other objects changed by this save.
                    if (_door.DoorSwitchID != 0)
                    {
                        var input = ClientServerConnection.Instance.FindObject(typeof(InputObject), _door.DoorSwitchID, false) as IInput;
                        if(input != null)
                        {
                            input.Owner = null;
                            // On an ISCController door the released input keeps its current
                            // InputType; on other controllers it is set to Ignore.
                            if (_door.ControllerClassType != typeof(ISCController))
                                input.InputType = InputTypes.Ignore;
                            _door.Container.Add(input);
                        }
                    }
                    // The key is built even for id 0, so clearing the picker stores a key with id
                    // 0 rather than leaving the old key in place.
                    key = new ObjectKey(typeof(InputObject), _dsmInputId);
                    if (_dsmInputId != 0)
                    {
                        // If the new input can't be found, nothing is claimed, but
                        // DoorSwitchObjectKey still changes below.
                        var input = ClientServerConnection.Instance.FindObject(key, false) as IInput;
                        if(input != null)
                        {
                            input.Owner = _door;
                            input.InputType = InputTypes.DoorSwitch;
                            _door.Container.Add(input);
                        }
                    }
                    _door.DoorSwitchObjectKey = key;
                }
                return true;
            }
            catch (DataServiceException)
            {
                // Only DataServiceException is caught; the save is not cancelled here, and the
                // false return value reports the failure.
                selectionControlDSM.FormErrorProvider.SetError(selectionControlDSM, Resources.ErrorSavingDoorSwitch);
                return false;
            }
        }

        /// <summary>
        /// Input type used for the group lookup of the switch and RTE inputs. It is null when the
        /// door or its controller is null, and the cast throws if the controller is not a
        /// Controller.
        /// </summary>
        private Type InputType
        {
            get { return ((Controller)_door?.Controller)?.InputType; }
        }

        /// <summary>
        /// Same steps as SaveDoorSwitch, applied to the request-to-exit input. The claimed input
        /// becomes RequestToExit, and the result is stored in RTEObjectKey.
        /// </summary>
        protected bool SaveRte(SaveObjectEventArgs args)
        {
            try
            {
                if (string.IsNullOrEmpty(selectionControlRTE.Text))
                {
                    _rteInputId = 0;
                }
                else if (_rteInputId > 0)
                {
                    var groupName = ValidateObjectInGroup(InputType, _rteInputId);
                    if (!string.IsNullOrEmpty(groupName))
                    {
                        string errorMessage = string.Format(Resources.MemberOfGroup, selectionControlRTE.Text, groupName);
                        tabControlDoor.SelectedTab = tabPageGeneral;
                        selectionControlRTE.FormErrorProvider.SetError(selectionControlRTE, errorMessage);
                        args.CancelArgs.Cancel = true;
                        return false;
                    }
                }
                if (_door.RTEID != _rteInputId)
                {
                    ObjectKey key;
                    // Releases the old RTE input, with the same ISCController exception for
                    // InputType as the door switch.
                    if (_door.RTEID != 0)
                    {
                        var input = ClientServerConnection.Instance.FindObject(typeof(InputObject), _door.RTEID, false) as IInput;
                        if(input != null)
                        {
                            input.Owner = null;
                            if (_door.ControllerClassType != typeof(ISCController))
                                input.InputType = InputTypes.Ignore;
                            _door.Container.Add(input);
                        }
                    }
                    key = new ObjectKey(typeof(InputObject), _rteInputId);
                    if (_rteInputId != 0)
                    {
                        var input = ClientServerConnection.Instance.FindObject(key, false) as IInput;
                        if(input != null )
                        {
                            input.Owner = _door;
                            input.InputType = InputTypes.RequestToExit;
                            _door.Container.Add(input);
                        }
                    }
                    _door.RTEObjectKey = key;
                }
                return true;
            }
            catch (DataServiceException)
            {
                selectionControlRTE.FormErrorProvider.SetError(selectionControlRTE, Resources.ErrorSavingRTE);
                return false;
            }
        }

        /// <summary>
        /// Same steps as SaveDoorSwitch for the lock output, with OutputTypes in place of
        /// InputTypes. The group check passes the fixed Output type rather than the controller's
        /// InputType.
        /// </summary>
        protected bool SaveDoorLock(SaveObjectEventArgs args)
        {
            try
            {
                if (string.IsNullOrEmpty(selectionControlDoorLock.Text))
                {
                    _doorLockId = 0;
                }
                else if (_doorLockId > 0)
                {
                    var groupName = ValidateObjectInGroup(typeof(OutputObject), _doorLockId);
                    if (!string.IsNullOrEmpty(groupName))
                    {
                        string errorMessage = string.Format(Resources.MemberOfGroup, selectionControlDoorLock.Text, groupName);
                        tabControlDoor.SelectedTab = tabPageGeneral;
                        selectionControlDoorLock.FormErrorProvider.SetError(selectionControlDoorLock, errorMessage);
                        args.CancelArgs.Cancel = true;
                        return false;
                    }
                } 
                if (_door.DoorLockID != _doorLockId)
                {
                    ObjectKey key;
                    // Releases the old lock output; outputs on non-ISC controllers are reset to
                    // Ignore.
                    if (_door.DoorLockID != 0)
                    {
                        var output = ClientServerConnection.Instance.FindObject(typeof(OutputObject), _door.DoorLockID, false) as IOutput;
                        if(output != null)
                        {
                            output.Owner = null;
                            if (_door.ControllerClassType != typeof(ISCController))
                                output.OutputType = OutputTypes.Ignore;
                            _door.Container.Add(output);
                        }
                    }
                    key = new ObjectKey(typeof(OutputObject), _doorLockId);
                    if (_doorLockId != 0)
                    {
                        var output = ClientServerConnection.Instance.FindObject(key, false) as IOutput;
                        if (output != null)
                        {
                            output.Owner = _door;
                            output.OutputType = OutputTypes.DoorLock;
                            _door.Container.Add(output);
                        }
                    }
                    _door.DoorLockObjectKey = key;
                }
                return true;
            }
            catch (DataServiceException)
            {
                selectionControlDoorLock.FormErrorProvider.SetError(selectionControlDoorLock, Resources.ErrorSavingDoorLock);
                return false;
            }
        }

        /// <summary>
        /// Unlike the input saves, there is no group check and no cancel, so this only fails when
        /// the data service throws.
        /// </summary>
        protected bool SaveInReader()
        {
            try
            {
                if (string.IsNullOrEmpty(selectionControlEntranceReader.Text))
                {
                    _inReaderId = 0;
                }
                if (_door.InReaderID != _inReaderId)
                {
                    ObjectKey key;
                    // A reader that was both the entry and the exit reader is not reset to None,
                    // so it keeps a direction for its exit role. Example: In=Out=7 and In changes
                    // to 9, so reader 7 keeps its direction and reader 9 becomes Entry.
                    if (_door.InReaderID != 0 && _door.InReaderID != _door.OutReaderID)
                    {
                        var reader = ClientServerConnection.Instance.FindObject(typeof(ReaderObject), _door.InReaderID, false).Downcast<IReader>();
                        reader.ReaderDirection = ReaderDirectionValue.None;
                        _door.Container.Add(reader);
                    }
                    key = new ObjectKey(typeof(ReaderObject), _inReaderId);
                    if (_inReaderId != 0)
                    {
                        // Downcast is applied to the found object before its direction is set to
                        // Entry.
                        var reader = ClientServerConnection.Instance.FindObject(key, false).Downcast<IReader>();
                        reader.ReaderDirection = ReaderDirectionValue.Entry;
                        _door.Container.Add(reader);
                    }
                    _door.InReaderObjectKey = key;
                }
                return true;
            }
            catch (DataServiceException)
            {
                selectionControlEntranceReader.FormErrorProvider.SetError(selectionControlEntranceReader, Resources.ErrorSavingReader);
                return false;
            }
        }

        /// <summary>
        /// Mirror of SaveInReader for the exit reader. It also handles one reader serving both
        /// directions.
        /// </summary>
        protected bool SaveOutReader()
        {
            try
            {
                if (string.IsNullOrEmpty(selectionControlExitReader.Text))
                {
                    _outReaderId = 0;
                }
                if (_door.OutReaderID != _outReaderId)
                {
                    ObjectKey key;
                    // As in SaveInReader, a reader shared by entry and exit is not reset to None
                    // when the exit choice changes.
                    if (_door.OutReaderID != 0 && _door.InReaderID != _door.OutReaderID)
                    {
                        var reader = ClientServerConnection.Instance.FindObject(typeof(ReaderObject), _door.OutReaderID, false).Downcast<IReader>();
                        reader.ReaderDirection = ReaderDirectionValue.None;
                        _door.Container.Add(reader);
                    }
                    key = new ObjectKey(typeof(ReaderObject), _outReaderId);
                    if (_outReaderId != 0)
                    {
                        var reader = ClientServerConnection.Instance.FindObject(key, false).Downcast<IReader>();
                        // Compares against the pending _inReaderId field, not the door's stored
                        // entry reader. Example: _inReaderId=5 and _outReaderId=5 gives
                        // BidirectionalExit; _inReaderId=4 and _outReaderId=5 gives Exit.
                        if (_outReaderId == _inReaderId)
                            reader.ReaderDirection = ReaderDirectionValue.BidirectionalExit;
                        else
                            reader.ReaderDirection = ReaderDirectionValue.Exit;
                        _door.Container.Add(reader);
                    }
                    _door.OutReaderObjectKey = key;
                }
                return true;
            }
            catch (DataServiceException)
            {
                selectionControlExitReader.FormErrorProvider.SetError(selectionControlExitReader, Resources.ErrorSavingExitReader);
                return false;
            }
        }

        /// <summary>
        /// Defaults to false; overriding it to true switches Load and LoadBaseTemplateEditor to the
        /// APC reader and input selectors instead of the entrance and exit reader pickers.
        /// </summary>
        protected virtual bool UseApcControls
        {
            get { return false; }
        }

        /// <summary>
        /// Template layout: removes the groups, status, triggers and visitor tabs and disables
        /// every device selector. APC mode also drops the double-swipe tab and disables the four
        /// APC pickers instead of the entrance and exit pickers.
        /// </summary>
        protected void LoadBaseTemplateEditor()
        {
            tabControlDoor.TabPages.Remove(tabPageGroups);
            tabControlDoor.TabPages.Remove(tabPageStatus);
            tabControlDoor.TabPages.Remove(tabPageTriggers);
            tabControlDoor.TabPages.Remove(tabPageVisitorManagement);
            selectionControlDSM.Enabled = false;
            selectionControlDoorLock.Enabled = false;
            if (UseApcControls)
            {
                tabControlDoor.TabPages.Remove(tabPageDoubleSwipe);
                selectionControlApcInboundAccessReader.Enabled = false;
                selectionControlApcOutboundAccessReader.Enabled = false;
                selectionControlApcInboundInput.Enabled = false;
                selectionControlApcOutboundInput.Enabled = false;
            }
            else
            {
                selectionControlEntranceReader.Enabled = false;
                selectionControlExitReader.Enabled = false;
            }
            selectionControlRTE.Enabled = false;
            selectionControlAltShunt.Enabled = false;
        }

        /// <summary>
        /// Looks up GroupMember rows whose GroupType is the type's full name and whose
        /// TargetObjectID is the id. Only the first match is used, and its group's Name is
        /// returned. The result is an empty string when there is no membership or the group can't
        /// be loaded.
        /// </summary>
        protected string ValidateObjectInGroup(System.Type type, Int32 objectID)
        {
            // The two ? placeholders are filled in order from args: type name first, then object
            // id.
            var where = "GroupType=? AND TargetObjectID=?";
            object[] args = new object[] { type.FullName, objectID };
            var groupMembers =  ClientServerConnection.Instance.FindCollection(typeof(GroupMember), where, args).Downcast<IDataServiceCollection>();
            if(groupMembers.Count > 0)
            {
                var groupMember = groupMembers[0] as IGroupMember;
                IGroup group = ClientServerConnection.Instance.FindObject(groupMember.GroupKey, false) as IGroup;
                return (group !=  null) ? group.Name: string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Does nothing in the designer. APC mode hides the standard reader box and moves the RTE
        /// box into its place; otherwise the Readers tab is removed. Non-iStar doors also lose the
        /// Areas/Zones tab and the settings box.
        /// </summary>
        private void DoorEditControl_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (UseApcControls)
                {
                    groupBoxReaders.Visible = false;
                    groupBoxRTE.Location = groupBoxReaders.Location;
                    selectionControlSecondaryInboundReader.Visible = false;
                    selectionControlSecondaryOutboundReader.Visible = false;
                    labelSecondaryInboundReader.Visible = false;
                    labelSecondaryOutboundReader.Visible = false;
                }
                else
                {
                    tabControlDoor.TabPages.Remove(tabPageReaders);
                }

                if (_door.ControllerClassType != typeof(iStarController))
                {
                    tabControlDoor.TabPages.Remove(tabPageAreasZones);
                    groupBoxSettings.Visible = false;
                }

                // Templates stop after the layout changes, so triggers, subtype, time zone, picker
                // options, UDFs, actions and the replay settings are never initialised for them.
                if (_door.Template)
                {
                    return;
                }
                GetTrigger();
                GetSubType();

                // Copies the controller's time zone onto the door; the cast throws if the
                // controller does not implement ITimeZoneAware.
                _door.TimeZoneID = ((LanneDex.CrossFire.Common.ObjectDefinitions.ITimeZoneAware)_door.Controller).TimeZoneID;
                selectionControlShuntExpiration.DisableNewOption = true;
                selectionControlAltShunt.DisableNewOption = true;
                selectionControlDSM.DisableNewOption = true;
                selectionControlDoorLock.DisableNewOption = true;
                selectionControlBondSensor.DisableNewOption = true;
                selectionControlEntranceReader.DisableNewOption = true;
                selectionControlExitReader.DisableNewOption = true;
                selectionControlRTE.DisableNewOption = true;
                selectionControlApcInboundAccessReader.DisableNewOption = true;
                selectionControlApcInboundInput.DisableNewOption = true;
                selectionControlApcOutboundAccessReader.DisableNewOption = true;
                selectionControlApcOutboundInput.DisableNewOption = true;
                selectionControlPersonnelGroup.DisableNewOption = true;
                personnelGroup2.DisableNewOption = true;
                selectionControlSchedule.DisableNewOption = true;

                InitializeUdfField(_door.GetType());
                InitializeDoorActions();
                if (randomScreeningControl1 != null)
                    randomScreeningControl1.Visible = false;

                // Sets the default months choice; SetPreviousPersonnelButtonText reads this index.
                cmbLimitToPrior.SelectedIndex = 1;

                // Reads the replay count from system variables with a default of 3.
                // lblLimitReplay.Text is used as a format template, so its placeholder is replaced
                // by the count here.
                _prevPersonnelReplayNum = CCureSystemVariables.GetSystemVariableInt("Personnel", "PrevPersonnelReplayNum", 3, false);
                lblLimitReplay.Text = string.Format(lblLimitReplay.Text, _prevPersonnelReplayNum);
                SetPreviousPersonnelButtonText();
            }
        }

        /// <summary>
        /// Builds the replay button caption from two settings. A checked limit box gives the "top
        /// N" text with N from _prevPersonnelReplayNum, and an unchecked one gives the "all" text.
        /// A months suffix is appended unless combo index 3 is selected. Example: checked, N=3,
        /// index 1 gives the top-3 text plus the months text formatted with
        /// _previousPersonnelMonths.
        /// </summary>
        private void SetPreviousPersonnelButtonText()
        {
            if (cbLimitReplay.Checked)
            {
                btnPreviousPersonnelReplay.Text = string.Format(Resources.FindTopPreviousPersonnel + " ", _prevPersonnelReplayNum);
            }
            else
            {
                btnPreviousPersonnelReplay.Text = Resources.FindAllPreviousPersonnel + " ";
            }

            if (cmbLimitToPrior.SelectedIndex != 3)
            {
                btnPreviousPersonnelReplay.Text += string.Format(Resources.InPastMonths, _previousPersonnelMonths);
            }

        }

        /// <summary>
        /// Asks the consent-authority service whether the option with this GUID is licensed. Any
        /// exception or fault gives false. A successful call with a null result gives true, and a
        /// non-bool result makes the cast throw.
        /// </summary>
        private bool IsVisitorManagementOptionLicensed()
        {
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "IsOptionLicensed", new object[] { Guid.Parse("65EF13E6-66E6-46E6-9521-310D4CCC7580") });
            if (result.Exception == null && result.Fault == null)
            {
                return (bool?)result.OperationResult ?? true;
            }
            return false;
        }

        /// <summary>
        /// Runs on every entry to the tab. New doors are skipped because group membership needs a
        /// stored ObjectID.
        /// </summary>
        protected void tabPageGroups_Enter(object sender, EventArgs e)
        {
            if (groupBoxGroups != null && _door.State != ObjectState.New)
            {
                GroupsPage.InitializeGroups(_door.ObjectID, groupBoxGroups, typeof(Door).FullName, _door.GetType().FullName);
            }
        }

        /// <summary>
        /// A non-null Value sets the exit reader id from the first key value and enables the
        /// continuous checkbox. Empty text resets the id to 0, and the checkbox is disabled only
        /// when the entry reader is also 0.
        /// </summary>
        private void selectionControlApcOutboundAccessReader_AcceptHandler(object sender, EventArgs e)
        {
            if (selectionControlApcOutboundAccessReader.Value != null)
            {
                _outReaderId = (int)((ObjectKey)selectionControlApcOutboundAccessReader.Value).Values[0];
                checkBoxApcReadersContinous.Enabled = true;
            }

            if (string.IsNullOrEmpty(selectionControlApcOutboundAccessReader.Text))
            {
                _outReaderId = 0;
                if (_inReaderId == 0)
                {
                    checkBoxApcReadersContinous.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Entry-side twin of the outbound handler. The checkbox stays enabled while either APC
        /// reader is still set.
        /// </summary>
        private void selectionControlApcInboundAccessReader_AcceptHandler(object sender, EventArgs e)
        {
            if (selectionControlApcInboundAccessReader.Value != null)
            {
                _inReaderId = (int)((ObjectKey)selectionControlApcInboundAccessReader.Value).Values[0];
                checkBoxApcReadersContinous.Enabled = true;
            }

            if (string.IsNullOrEmpty(selectionControlApcInboundAccessReader.Text))
            {
                _inReaderId = 0;
                if (_outReaderId == 0)
                {
                    checkBoxApcReadersContinous.Enabled = false;
                }
            }
        }
        
        /// <summary>
        /// Rebuilds the reader where clause on every press, so the picker reflects the current in
        /// and out selections.
        /// </summary>
        private bool selectionControlApcOutboundAccessReader_SelectionPressedHandler()
        {
            AddSelectedReadersToWhereClause();
            selectionControlApcOutboundAccessReader.WhereClause = _readerWhereClause;
            selectionControlApcOutboundAccessReader.SetCollectionArgs(_args);
            return true;
        }

        private bool selectionControlApcInboundAccessReader_SelectionPressedHandler()
        {
            AddSelectedReadersToWhereClause();
            selectionControlApcInboundAccessReader.WhereClause = _readerWhereClause;
            selectionControlApcInboundAccessReader.SetCollectionArgs(_args);
            return true;
        }

        /// <summary>
        /// Removes every " OR ObjectID = ?" appended by an earlier call and then appends one term
        /// per selected reader, so readers already chosen for this door match alongside the base
        /// clause. _args is filled in the same order as the appended placeholders. Example: in=4
        /// and out=0 gives _args {4} and one extra term; in=4 and out=6 gives _args {6, 4} and two
        /// terms.
        /// </summary>
        protected void AddSelectedReadersToWhereClause()
        {
            if (!string.IsNullOrEmpty(_readerWhereClause))
                _readerWhereClause = _readerWhereClause.Replace(" OR ObjectID = ?", string.Empty);
            if ((_inReaderId == 0) && (_outReaderId == 0))
            {
                //Return an empty list when no readers are selected
                _args = new object[0];
                return;
            }
            if ((_inReaderId > 0) && (_outReaderId > 0))
            {
                _args = new object[]{_outReaderId, _inReaderId};
                _readerWhereClause += " OR ObjectID = ? OR ObjectID = ?";
                return;
            }
            if ((_inReaderId > 0) && (_outReaderId == 0))
            {
                _args = new object[]{_inReaderId};
                _readerWhereClause += " OR ObjectID = ?";
                return;
            }
            if ((_inReaderId == 0) && (_outReaderId > 0))
            {
                _args = new object[]{_outReaderId};
                _readerWhereClause += " OR ObjectID = ?";
            }
        }

        /// <summary>
        /// The input where clause is built once and then reused. The current switch and RTE ids are
        /// passed in that order as the picker's query arguments, and any earlier error on the
        /// picker is cleared first.
        /// </summary>
        protected bool selectionControlDSM_SelectionPressedHandler()
        {
            try
            {
                if (string.IsNullOrEmpty(_inputWhereClause)) SetInputWhereClause();
                selectionControlDSM.FormErrorProvider.SetError(selectionControlDSM, string.Empty);
                selectionControlDSM.WhereClause = _inputWhereClause;
                // _args is shared by every picker handler and overwritten on each press, so its
                // contents only hold for the picker being opened now.
                _args = new object[]{_dsmInputId, _rteInputId};
                selectionControlDSM.SetCollectionArgs(_args);
                return true;
            }
            catch (Exception ex)
            {
                selectionControlDSM.FormErrorProvider.SetError(selectionControlDSM, ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same query setup as the door-switch picker, with the same argument order of switch then
        /// RTE.
        /// </summary>
        protected bool selectionControlRTE_SelectionPressedHandler()
        {
            try
            {
                if (string.IsNullOrEmpty(_inputWhereClause)) SetInputWhereClause();
                selectionControlRTE.WhereClause = _inputWhereClause;
                _args = new object[]{_dsmInputId, _rteInputId};
                selectionControlRTE.SetCollectionArgs(_args);
                return true;
            }
            catch (Exception ex)
            {
                selectionControlDSM.FormErrorProvider.SetError(selectionControlDSM, ex.Message);
                return false;
            }        
        }
        /// <summary>
        /// The output picker receives the alt-shunt, lock and shunt-expiration ids as its
        /// arguments, in that order.
        /// </summary>
        protected bool selectionControlDoorLock_SelectionPressedHandler()
        {
            selectionControlDoorLock.FormErrorProvider.SetError(selectionControlDoorLock, string.Empty);
            selectionControlDoorLock.WhereClause = _outputWhereClause;
            _args = new object[]{_altShuntId, _doorLockId, _shuntExpireId};
            selectionControlDoorLock.SetCollectionArgs(_args);
            return true;
        }

        /// <summary>
        /// Clears the entrance picker's error, then uses the shared reader clause and arguments
        /// built by AddSelectedReadersToWhereClause.
        /// </summary>
        protected bool selectionControlEntranceReader_SelectionPressedHandler()
        {
            selectionControlEntranceReader.FormErrorProvider.SetError(selectionControlEntranceReader, string.Empty);
            AddSelectedReadersToWhereClause();
            selectionControlEntranceReader.WhereClause = _readerWhereClause;
            selectionControlEntranceReader.SetCollectionArgs(_args);
            return true;
        }

        /// <summary>
        /// Same query setup as the entrance reader picker, using the same reader clause and _args.
        /// </summary>
        protected bool selectionControlExitReader_SelectionPressedHandler()
        {
            selectionControlEntranceReader.FormErrorProvider.SetError(selectionControlEntranceReader, string.Empty);
            selectionControlExitReader.FormErrorProvider.SetError(selectionControlEntranceReader, string.Empty);
            AddSelectedReadersToWhereClause();
            selectionControlExitReader.WhereClause = _readerWhereClause;
            selectionControlExitReader.SetCollectionArgs(_args);
            return true;
        }

        /// <summary>
        /// Keeps _dsmInputId in step with the picker: a selected key supplies the id from its first
        /// value, and cleared text sets it to 0, which SaveDoorSwitch treats as no switch.
        /// </summary>
        protected void selectionControlDSM_AcceptHandler(object sender, EventArgs e)
        {
            if (selectionControlDSM.Value != null)
            {
                _dsmInputId = (int)((ObjectKey)selectionControlDSM.Value).Values[0];
            }
            if (string.IsNullOrEmpty(selectionControlDSM.Text))
            {
                _dsmInputId = 0;
            }
        }

    }
}
