/*
 * Models a door wired to an ISC board as a persistent business object. Its links to the board,
 * readers, inputs and lock are stored as integer IDs and exposed as ObjectKey properties built
 * from those IDs, where IDs below 1 usually give a key whose value is 0. The board object is
 * fetched lazily, cached in _board and dropped after each save. Initialize either prepares a new
 * door (zeroed links and default unlock sequences) or loads its unlock sequences, access schedules
 * and action items into Container. Validate refuses new doors; for modified doors it rechecks each
 * changed link using the old value from ChangedPropertyDictionary, which for the bond sensor means
 * releasing one input and claiming another.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// ISCDoor class. Stores ISCDoor object implementation and related business logic.
    /// </summary>
    [Guid("2e5a8937-2599-47f3-8866-67863ac01fef")]
    [CLSCompliant(false)]
    [UserSelectable(UserSelectableParams.UserSpecifiable)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [ClassDescription(typeof(ISCDoor), "ISCDoorDescription")]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[]{"LanneDex.NextGen.Common.SecurityObjects.ISCController"})]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(ISCReader), "InReaderObjectKey", "InReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(ISCReader), "OutReaderObjectKey", "OutReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(ISCInput), "DoorSwitchObjectKey", "DoorSwitchID", "ObjectID", "Name")]
    [LookUpID(typeof(ISCInput), "RTEObjectKey", "RTEID", "ObjectID", "Name")]
    [LookUpID(typeof(ISCBoard), "BoardObjectKey", "BoardID", "ObjectID", "Name")]
    [LookUpID(typeof(ISCInput), "BondSensorObjectKey", "BondSensorID", "ObjectID", "Name")]
    [ObjectKeyTagProperties("ControllerClassType")]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.UnlockSequence", "ObjectID", "DoorID", ChildCollectionAccess.All|ChildCollectionAccess.All, 41)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.DoorAccessSchedule", "ObjectID,ClassType", "ParentID,ParentClassType", ChildCollectionAccess.All, 43)]        
    public class ISCDoor : LanneDex.NextGen.Common.SecurityObjects.Door, LanneDex.NextGen.Common.SecurityObjectDefinitions.IISCDoor
    {

        #region Member Declarations

        // Cached board object returned by Board. It is filled on the first successful lookup or by
        // the Board setter, and PostSave resets it to null so that the next read fetches it again
        // from BoardID.
        private IDataServiceObject _board = null;
        // Number of unlock sequence levels per door side. CreateDefaultSequences makes levels 1 to
        // this value for both Entrance and Exit, so 2 gives four sequences in all.
        private const int MAX_SEQUENCE_COUNT = 2;

        #endregion

        #region Door Specific Member Variable Conversions
        // Property name used as the key into ChangedPropertyDictionary when ISCValidation checks
        // whether the bond sensor link changed. It must match the persisted BondSensorID name.
        internal static string _bondSensorIdProperty = "BondSensorID";

        #endregion

        // Key form of BoardID and BoardClassType. Reading builds a new ISCBoard key from the ID,
        // and writing unpacks a key back into the two persisted values.
        [PropertyCacheEnabledAttribute("BoardID,BoardClassType")]
        [UserSelectableAttribute(UserSelectableParams.NewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [ToolTipText(typeof(ISCDoor), "DoorBoardObjectKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld | NoAuditDetailAttributeOptions.UpdateOld)]
        public LanneDex.CrossFire.Common.Core.ObjectKey BoardObjectKey
        {
            get
            {
                // IDs of zero or below, including an unset board, yield an ISCBoard key with value
                // 0 rather than a negative ID.
                if (BoardID < 1)
                {
                    return new ObjectKey(typeof(ISCBoard),0);
                }

                return new ObjectKey(typeof(ISCBoard),BoardID);
            }
            set
            {
                if (value != null)
                {
                    // Only the first key value is taken as the ID, and the key's class type is
                    // stored alongside it. A null key clears only BoardID and leaves
                    // BoardClassType as it was.
                    BoardID = (int)value.Values[0];
                    BoardClassType = value.ClassType;
                }
                else
                {
                    BoardID = 0;
                }
            }
        }

        /// <summary>
        /// Acts as a gateway to the board of which the door is a member.
        /// </summary>
        public IDataServiceObject Board
        {
            get
            {
                // A cached board is returned as is. The cache is replaced only by the setter and
                // cleared only by PostSave.
                if (_board != null)
                {
                    return _board;
                }

                // No lookup is made when no board is linked, and nothing is cached.
                if (BoardID < 1)
                {
                    return null;
                }

                try
                {
                    // The board is fetched through the shared client connection. The cast leaves
                    // null if the result is not an IDataServiceObject.
                    _board = ClientServerConnection.Instance.FindObject(BoardObjectKey, false) as IDataServiceObject;
                    return _board;
                }
                catch (DataServiceException)
                {
                    // A failed lookup is traced and reported as no board. _board stays null, so
                    // the next read tries the lookup again.
                    Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "ISCDoor board get failed.");
                    return null;
                }
            }
            set
            {
                // Setting the board also rewrites BoardID and BoardClassType through
                // BoardObjectKey, so the cache and the persisted link agree. Setting null clears
                // BoardID.
                _board = value;
                if (_board != null)
                {
                    BoardObjectKey = _board.ObjectKey;
                }
                else
                {
                    BoardObjectKey = null;
                }
            }
        }

        /// <summary>
        /// Acts as a gateway to the inbound reader.
        /// </summary>
        [PropertyCacheEnabledAttribute("InReaderID")]
        [UserSelectableAttribute(UserSelectableParams.NewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(ISCDoor), "ISCDoorInboundReaderToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld | NoAuditDetailAttributeOptions.UpdateOld)]
        public virtual LanneDex.CrossFire.Common.Core.ObjectKey InReaderObjectKey
        {
            get
            {
                // Unset or non-positive reader IDs map to an ISCReader key with value 0.
                if (InReaderID < 1)
                {
                    return new ObjectKey(typeof(ISCReader),0);
                }

                return new ObjectKey(typeof(ISCReader),InReaderID);
            }
            set
            {
                // A null key stores 0, the same value the getter treats as no reader.
                if (value != null)
                {
                    InReaderID = (int)value.Values[0];
                }
                else
                {
                    InReaderID = 0;
                }
            }
        }

        /// <summary>
        /// Acts as a gateway to the outbound reader.
        /// </summary>
        [PropertyCacheEnabledAttribute("OutReaderID")]
        [UserSelectableAttribute(UserSelectableParams.NewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(ISCDoor), "ISCDoorOutReaderToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld | NoAuditDetailAttributeOptions.UpdateOld)]
        public override LanneDex.CrossFire.Common.Core.ObjectKey OutReaderObjectKey
        {
            get
            {
                // Uses the same mapping as InReaderObjectKey: IDs below 1 read as an ISCReader key
                // with value 0, and a null key writes 0.
                if (OutReaderID < 1)
                {
                    return new ObjectKey(typeof(ISCReader),0);
                }

                return new ObjectKey(typeof(ISCReader),OutReaderID);
            }
            set
            {
                if (value != null)
                {
                    OutReaderID = (int)value.Values[0];
                }
                else
                {
                    OutReaderID = 0;
                }
            }
        }

        public override string ParentName
        {
            get
            {
                // Reading Board fills _board when the lookup succeeds, which is why the next line
                // can read the field directly. With no board, or after a failed lookup, the name
                // is an empty string.
                if (Board != null)
                {
                    return (string) _board.Property["Name"];
                }

                return string.Empty;
            }
        }



        
        /// <summary>
        /// Acts as a gateway to the bond sensor input.
        /// </summary>
        [PropertyCacheEnabledAttribute("BondSensorID")]
        [UserSelectableAttribute(UserSelectableParams.NewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        [ToolTipText(typeof(ISCDoor), "BondSensorObjectKeyToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld|NoAuditDetailAttributeOptions.UpdateOld)]
        public LanneDex.CrossFire.Common.Core.ObjectKey BondSensorObjectKey
        {
            get
            {
                // Only negative IDs are replaced here. An unset BondSensorID reads as
                // int.MinValue, so it still yields an ISCInput key with value 0, and an ID of 0
                // produces the same key.
                if (BondSensorID < 0)
                    return new ObjectKey(typeof(ISCInput), 0);
                return new ObjectKey(typeof(ISCInput), BondSensorID);
            }
            set
            {
                // Only a positive ID is stored. A null key, or an ID of 0 or below, is cleared
                // with SetNull instead of being written as 0.
                if (value != null && (int)value.Values[0] > 0)
                {
                    BondSensorID = (int)value.Values[0];
                }
                else
                {
                    SetNull("BondSensorID");
                }
            }
        }


        /// <summary>
        /// Acts as a gateway to the rte input.
        /// </summary>
        [PropertyCacheEnabledAttribute("RTEID")]
        [ToolTipText(typeof(Door), "DoorRTEObjectKeyToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld | NoAuditDetailAttributeOptions.UpdateOld)]
        public override LanneDex.CrossFire.Common.Core.ObjectKey RTEObjectKey
        {
            get
            {
                // IDs below 1 map to an ISCInput key with value 0, and a null key writes 0.
                if (RTEID < 1)
                {
                    return new ObjectKey(typeof(ISCInput),0);
                }

                return new ObjectKey(typeof(ISCInput),RTEID);
            }
            set
            {
                if (value != null)
                {
                    RTEID = (int)value.Values[0];
                }
                else
                {
                    RTEID = 0;
                }
            }
        }
       

        /// <summary>
        /// Acts as a gateway to the door switch.
        /// </summary>
        [PropertyCacheEnabledAttribute("DoorSwitchID")]
        [ToolTipText(typeof(Door), "DoorDoorSwitchObjectKeyToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld | NoAuditDetailAttributeOptions.UpdateOld)]
        public override LanneDex.CrossFire.Common.Core.ObjectKey DoorSwitchObjectKey
        {
            get
            {
                // Uses the same mapping as the RTE key: IDs below 1 read as an ISCInput key with
                // value 0, and a null key writes 0.
                if (DoorSwitchID < 1)
                {
                    return new ObjectKey(typeof(ISCInput),0);
                }

                return new ObjectKey(typeof(ISCInput),DoorSwitchID);
            }
            set
            {
                if (value != null)
                {
                    DoorSwitchID = (int)value.Values[0];
                }
                else
                {
                    DoorSwitchID = 0;
                }
            }
        }

        /// <summary>
        /// Acts as a gateway to the door lock output.
        /// </summary>
        [PropertyCacheEnabledAttribute("DoorLockID")]
        [ToolTipText(typeof(Door), "DoorDoorLockObjectKeyToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld | NoAuditDetailAttributeOptions.UpdateOld)]
        public override LanneDex.CrossFire.Common.Core.ObjectKey DoorLockObjectKey
        {
            get
            {
                // The lock is keyed as a general Output type, not an ISC type. IDs below 1 give a
                // key with value 0, and a null key writes 0.
                if (DoorLockID < 1)
                {
                    return new ObjectKey(typeof(Output), 0);
                }

                return new ObjectKey(typeof(Output), DoorLockID);
            }
            set
            {
                if (value != null)
                {
                    DoorLockID = (int)value.Values[0];
                }
                else
                {
                    DoorLockID = 0;
                }
            }
        }

        #region Persistent Property for Legacy System Import
        /// <summary>
        /// This property is used for importing ISC Doors from legacy systems
        /// </summary>
        [PersistentProperty("ParentClassType", DbType.String, Size = 300, Nullable = true)]
        [ToolTipText(typeof(Door), "DoorParentClassTypeToolTipText")]
        public virtual Type ParentClassType
        {
            get
            {
                // The type is persisted as its full name and resolved back through TypeManager. A
                // missing or non-string value reads as null.
                object val = this["ParentClassType"];
                if (val == null) return null;
                if (val.GetType() != typeof(string)) return null;
                return TypeManager.Instance[(string)val];
            }
            set
            {
                // A null type, or one without a FullName, is stored as the ISCBoard type name, so
                // this setter never leaves the persisted parent type empty.
                if (value != null && value.FullName != null)
                {
                    this["ParentClassType"] = value.FullName;
                }
                else
                {
                    this["ParentClassType"] = typeof(ISCBoard).ToString();
                }
            }
        }
        #endregion
        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="loadContainer"></param>
        protected override void Initialize(bool loadContainer)
        {
            Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ISCDoor.Initialize");
            // A new door gets every hardware link zeroed, an ISC controller type, no parent and a
            // momentary Denied admit status. The default unlock sequences are added only when
            // Container is still empty; if it already holds objects, they are left as they are.
            if (State == ObjectState.New)
            {
                // This chained assignment sets all five link IDs to 0, the value each key getter
                // reads as no object.
                DoorLockID = DoorSwitchID = InReaderID = OutReaderID = RTEID = 0;
                ControllerClassType = typeof(ISCController);
                ParentID = 0;

                _momentaryPropertyValue = new object[] { DoorAdmitStatus.Denied };

                if (Container.Count == 0)
                {
                    CreateDefaultSequences();
                }
            }
            else
            {
                // An existing door loads its children only when asked to. The three queries fill
                // Container with unlock sequences matched by DoorID, access schedules matched by
                // parent ID and this class's full name, and action items matched by source ID and
                // type name.
                if (loadContainer)
                {

                    // attempt to get the unlock sequences
                    IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(UnlockSequence), "DoorID = ?",ObjectID) as IDataServiceCollection;
                    foreach (IDataServiceObject seq in collection)
                    {
                        Container.Add(seq);
                    }
                    // Each query collection is disposed once its objects have been added to
                    // Container.
                    collection.Dispose();

                    //try to get the access schedules
                    collection = ClientServerConnection.Instance.FindCollection(typeof(DoorAccessSchedule), "ParentID = ? AND ParentClassType = ?", ObjectID, typeof(ISCDoor).ToString()) as IDataServiceCollection;
                    foreach (IDataServiceObject seq in collection)
                    {
                        Container.Add(seq);
                    }
                    collection.Dispose();

                    string filterString = "SourceID = ? and SourceType = ?";
                    // The source ID is the first value of this door's ObjectKey, and the source
                    // type is compared as a full type name string.
                    object[] values = new object[] { (int)ObjectKey.Values[0], ObjectKey.ClassType.FullName };

                    IDataServiceCollection actionsCollection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), filterString, values) as IDataServiceCollection;
                    foreach (IDataServiceObject seq in actionsCollection)
                    {
                        Container.Add(seq);
                    }
                    actionsCollection.Dispose();
                }
            }
        }


        /// <summary>
        /// Validate method. Validate object properties before save.
        /// </summary>
        protected override void Validate()
        {
            // Creating an ISC door through this path is refused. A new object fails validation
            // with a NoNewISC error of kind InvalidOperation before any other check runs.
            if (State == ObjectState.New)
            {
                try
                {
                    throw new DataServiceException("NoNewISC", typeof(ISCDoor)) { ReasonCode = DataServiceLayerExceptionCode.InvalidOperation };
                }
                catch (DataServiceException)
                {
                    throw;
                }
            }

            // The partition is assigned first, and then the inherited door checks run.
            SetPartitionID();

            base.Validate();

            // Templates are not bound to hardware. Their controller key is reset to an
            // ISCController key with value 0 and their ParentID to 0, and the input, reader and
            // sequence checks are skipped.
            if (Template)
            {
                ControllerObjectKey = new ObjectKey(typeof(ISCController), 0);
                ParentID = 0;
                return;
            }
            // The changed links are reconciled first, and the local-only check runs last on the
            // validated object.
            ISCValidation();


            AppServerValidationHelper.ValidateLocalOnlyObject(this);
         }

        /// <summary>
        /// PostSave method. Post save object processing.
        /// </summary>
        protected override void PostSave()
        {
            // Both cached lookups are cleared after a save, so the next read fetches again from
            // the saved IDs.
            _controller = null;
            _board = null;
        }

        /// <summary>
        /// CopyTo implementation
        /// </summary>
        /// <param name="newObject"></param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Description and state images are copied whatever the controller type.
            IDoor doorCopy = newObject as IDoor;
            doorCopy.Description = Description;
            ObjectUtils.CopyStateImages(this, doorCopy);

            // Child objects are copied only when this door belongs to an ISC controller.
            if (ControllerClassType == typeof(ISCController))
            {
                // mark all container objects for deletion as their index could have changed
                foreach (IDataServiceObject obj in doorCopy.Container)
                {
                    IUnlockSequence seq = obj as IUnlockSequence;
                    if (seq != null)
                    {
                        seq.MarkForDeletion = true;
                    }
                }

                // Each unlock sequence and access schedule in this door is copied into a newly
                // created object and added to the target, so the target gets its own children
                // rather than shared ones. Other container members, such as action items, are not
                // copied.
                foreach (IDataServiceObject obj in Container)
                {
                    IUnlockSequence seq = obj as IUnlockSequence;
                    if (seq != null)
                    {
                        UnlockSequence newSeq = (UnlockSequence)ClientServerConnection.Instance.CreateObject(typeof(UnlockSequence));
                        seq.CopyTo(newSeq);
                        doorCopy.Container.Add(newSeq);
                    }
                    else
                    {
                        IDoorAccessSchedule accessSchedule = obj as IDoorAccessSchedule;
                        if (accessSchedule != null)
                        {
                            DoorAccessSchedule newSchedule = (DoorAccessSchedule)ClientServerConnection.Instance.CreateObject(typeof(DoorAccessSchedule));
                            accessSchedule.CopyTo(newSchedule);
                            doorCopy.Container.Add(newSchedule);
                        }
                    }
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Validate the bond sensor input.
        /// </summary>
        protected void ValidateBondSensor()
        {
            // Validates with no prior value, as for a newly linked door, so no input is released.
            ValidateBondSensor(null);
        }

        protected void ValidateBondSensor(object oldVal)
        {
            // The old value from the change record is converted with invariant number formatting.
            // A null old value counts as 0, which means there is nothing to release.
            int oldInputId = (oldVal == null ? 0 : Convert.ToInt32(oldVal, System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
            // Nothing happens when the ID is unchanged. An unset BondSensorID reads as
            // int.MinValue, which differs from 0, so with no old value this block still runs and
            // ends in SetNull. For example, changing from 5 to 7 releases input 5 and claims input
            // 7.
            if (BondSensorID != oldInputId)
            {
                // release the old Input.
                if (oldInputId > 0)
                {
                    IInput oldInput = ClientServerConnection.Instance.FindObject(typeof(ISCInput), oldInputId, false) as IInput;
                    if (oldInput != null)
                    {
                        // The input is added to Container if it is not already there. When
                        // Container already holds a matching input, that held instance is the one
                        // changed instead of the fetched copy.
                        if (!Container.Contains(oldInput))
                        {
                            Container.Add(oldInput);
                        }
                        else
                        {
                            oldInput = Container[Container.IndexOf(oldInput)] as IInput;
                        }

                        // Releasing the input clears its owner and resets its type to Unknown.
                        oldInput.Owner = null;
                        oldInput.InputType = InputTypes.Unknown;

                    }
                }

                if (BondSensorID > 0)
                {
                    // attempt to claim the new Input.
                    IInput newInput = ClientServerConnection.Instance.FindObject(typeof(ISCInput), BondSensorID, false) as IInput;
                    if (newInput != null)
                    {
                        if (!Container.Contains(newInput))
                        {
                            Container.Add(newInput);
                        }
                        else
                        {
                            newInput = Container[Container.IndexOf(newInput)] as IInput;
                        }

                        // Claiming the input makes this door its owner and marks it as a door
                        // sensor.
                        newInput.Owner = this;
                        newInput.InputType = InputTypes.DoorSensor;


                    }
                    else
                    {
                        // A positive ID that resolves to no input fails validation with an
                        // InvalidBondSensor error that names this door.
                        throw new DataServiceException("InvalidBondSensor", ClassType, Name) { ReasonCode = DataServiceLayerExceptionCode.InvalidOperation };
                    }
                }
                else
                {
                    // A zero or negative ID is cleared rather than kept.
                    SetNull("BondSensorID");
                }
            }
        }

        protected void ValidateUnlockSequences()
        {
            // Any unlock sequence already in Container ends the check. Only a door with none gets
            // the four default sequences.
            foreach (IDataServiceObject obj in Container)
            {
                IUnlockSequence seq = obj as IUnlockSequence;
                if (seq != null)
                {
                    // a unlock sequence has already been defined.
                    return;
                }
            }

            // no unlock sequence defined
            // create default
            CreateDefaultSequences();
        }

        /// <summary>
        /// Creates the default entrance and exit sequences.
        /// </summary>
        private void CreateDefaultSequences()
        {
            UnlockSequence seq;
            // Each sequence is created through the client connection and numbered from level 1.
            // All entrance sequences are added before the exit sequences.
            for (int i = 1; i <= MAX_SEQUENCE_COUNT; i++)
            {
                seq = (UnlockSequence)ClientServerConnection.Instance.CreateObject(typeof(UnlockSequence));
                seq.Level = i;
                seq.Side = DoorSideValue.Entrance;
                Container.Add(seq);
            }
            for (int i = 1; i <= MAX_SEQUENCE_COUNT; i++)
            {
                seq = (UnlockSequence)ClientServerConnection.Instance.CreateObject(typeof(UnlockSequence));
                seq.Level = i;
                seq.Side = DoorSideValue.Exit;
                Container.Add(seq);
            }

        }

        /// <summary>
        /// Refactored validations required for a door.
        /// Common to Door and ISCDoor
        /// </summary>
        private void ISCValidation()
        {
            // A new door takes its parent from the board link before the link checks run. In this
            // order the bond sensor is checked first, and the unlock sequences are checked before
            // the RTE, reader, switch and lock links.
            if (State == ObjectState.New)
            {
                try
                {


                    if (BoardID != ParentID)
                    {
                        // ParentID and ParentClassType are set from BoardID and BoardClassType
                        // whenever the IDs differ.
                        ParentID = BoardID;
                        ParentClassType = BoardClassType;
                    }


                    ValidateBondSensor();
                    ValidateUnlockSequences();
                    ValidateRTE();
                    ValidateInReader();
                    ValidateOutReader();
                    ValidateDoorSwitch();
                    ValidateDoorLock();
                }
                catch (DataServiceException)
                {
                    throw;
                }
            }
            else if (State == ObjectState.Modified)
            {
                try
                {
                    // For a modified door, only the links recorded in ChangedPropertyDictionary
                    // are rechecked. Each validator is given the previous value, so it can compare
                    // the old link with the new one.
                    PropertyChangedEventArgs args = null;
                    if (ChangedPropertyDictionary.ContainsKey(Door._inReaderIdProperty))
                    {
                        args = ChangedPropertyDictionary[Door._inReaderIdProperty];
                        ValidateInReader(args.OldValue);
                    }
                    if (ChangedPropertyDictionary.ContainsKey(Door._outReaderIdProperty))
                    {
                        args = ChangedPropertyDictionary[Door._outReaderIdProperty];
                        ValidateOutReader(args.OldValue);
                    }
                    if (ChangedPropertyDictionary.ContainsKey(Door._doorSwitchIdProperty))
                    {
                        args = ChangedPropertyDictionary[Door._doorSwitchIdProperty];
                        ValidateDoorSwitch(args.OldValue);
                    }
                    if (ChangedPropertyDictionary.ContainsKey(Door._doorLockIdProperty))
                    {
                        args = ChangedPropertyDictionary[Door._doorLockIdProperty];
                        ValidateDoorLock(args.OldValue);
                    }
                    if (ChangedPropertyDictionary.ContainsKey(ISCDoor._bondSensorIdProperty))
                    {
                        args = ChangedPropertyDictionary[ISCDoor._bondSensorIdProperty];
                        ValidateBondSensor(args.OldValue);
                    }
                    if (ChangedPropertyDictionary.ContainsKey(Door._rteIdProperty))
                    {
                        args = ChangedPropertyDictionary[Door._rteIdProperty];
                        ValidateRTE(args.OldValue);
                    }
                }
                catch (DataServiceException)
                {
                    throw;
                }
            }
        }
        #endregion

        /// <summary>
        /// Board Class Type
        /// </summary>
        [PersistentProperty("BoardClassType", DbType.String, Size = 300, Nullable = true)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorBoardClassTypeToolTipText")]
        public virtual Type BoardClassType
        {
            get
            {
                // The type is stored as a full type name and resolved through TypeManager. A null
                // or non-string value reads as null.
                object val = this["BoardClassType"];
                if (val == null) return null;
                if (val.GetType() != typeof(string)) return null;
                return TypeManager.Instance[(string)val];
            }
            set
            {
                // A type without a FullName stores null.
                if (value.FullName != null)
                    this["BoardClassType"] = value.FullName;
                else
                    this["BoardClassType"] = null;
            }
        }

        /// <summary>
        /// Gets or Sets the Slot Index.
        /// </summary>
        [PersistentProperty("SlotIndex", DbType.Int16, Nullable = true)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorSlotIndexToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NotUserSpecifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ControlIntegerRangeValidation(short.MinValue, short.MaxValue)]
        public virtual short SlotIndex
        {
            get
            {
                // An unset slot reads as short.MinValue rather than 0.
                object val = this["SlotIndex"];
                if (val == null) return short.MinValue;
                return (short)val;
            }
            set { this["SlotIndex"] = value; }
        }

        /// <summary>
        /// Returns true if door is alarmed.
        /// </summary>
        [PersistentProperty("IsAlarmed", DbType.Boolean, Nullable = true, DefaultValue = false)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorIsAlarmedToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NewAllowed)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool IsAlarmed
        {
            get
            {
                // An unset flag reads as false.
                object val = this["IsAlarmed"];
                if (val == null) return false;
                return (bool)val;
            }
            set { this["IsAlarmed"] = value; }
        }

        /// <summary>
        /// ID of an ISC input to which the Bond sensor is connected.
        /// Typically, this is a Door Monitor or Supervised Door Contact Input.
        /// </summary>
        [PersistentProperty("BondSensorID", DbType.Int32, Nullable = true, DefaultValue = int.MinValue)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorBondSensorIDToolTipText")]
        [Configurable(ConfigurableParams.Configurable)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int BondSensorID
        {
            get
            {
                object val = this["BondSensorID"];
                // An unset sensor reads as int.MinValue, which matches the declared default.
                // BondSensorObjectKey maps that value to a key with value 0, and
                // ValidateBondSensor clears it.
                if (val == null) return int.MinValue;
                return (int)val;
            }
            // Writing stores the raw value, including 0 or a negative number. Only
            // BondSensorObjectKey filters such values out.
            set { this["BondSensorID"] = value; }
        }

        /// <summary>
        /// The logical state of the reader.
        /// </summary>
        [PersistentProperty("EntranceReaderStatus", DbType.Int32, Nullable = true)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorEntranceReaderStatusToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NotUserSpecifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld | NoAuditDetailAttributeOptions.UpdateOld)]
        public virtual ISCReaderStatus EntranceReaderStatus
        {
            get
            {
                // The status is stored as its int value, and a boxed int unboxes directly to the
                // enum. An unset value reads as Unknown.
                object val = this["EntranceReaderStatus"];
                if (val == null) return ISCReaderStatus.Unknown;
                return (ISCReaderStatus)val;
            }
            set { this["EntranceReaderStatus"] = (int)value; }
        }

        /// <summary>
        /// The logical state of the reader.
        /// </summary>
        [PersistentProperty("ExitReaderStatus", DbType.Int32, Nullable = true)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorExitReaderStatusToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NotUserSpecifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AddOld | NoAuditDetailAttributeOptions.UpdateOld)]
        public virtual ISCReaderStatus ExitReaderStatus
        {
            get
            {
                // Stored and read the same way as EntranceReaderStatus, with an unset value
                // reading as Unknown.
                object val = this["ExitReaderStatus"];
                if (val == null) return ISCReaderStatus.Unknown;
                return (ISCReaderStatus)val;
            }
            set { this["ExitReaderStatus"] = (int)value; }
        }

        /// <summary>
        /// The logical state of the REX input.
        /// </summary>
        [PersistentProperty("REXStatus", DbType.Int32, Nullable = true)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorREXStatusToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NotUserSpecifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual ISCREXStatus REXStatus
        {
            get
            {
                // Stored as an int and unboxed directly to ISCREXStatus. An unset value reads as
                // Unknown.
                object val = this["REXStatus"];
                if (val == null) return ISCREXStatus.Unknown;
                return (ISCREXStatus)val;
            }
            set { this["REXStatus"] = (int)value; }
        }

        /// <summary>
        /// Flag indicates whether door updates should be sent to the journal.
        /// </summary>
        [PersistentProperty("SendToJournal", DbType.Boolean, Nullable = true, DefaultValue = true)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorSendToJournalToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NotUserSpecifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool SendToJournal
        {
            get
            {
                // An unset value reads as false.
                object val = this["SendToJournal"];
                if (val == null) return false;
                return (bool)val;
            }
            set { this["SendToJournal"] = value; }
        }

        /// <summary>
        /// Flag indicates whether the door updates should be sent to the monitor station or alarm viewer.
        /// </summary>
        [PersistentProperty("SendToMonitorStation", DbType.Boolean, Nullable = true, DefaultValue = true)]
        [ToolTipText(typeof(ISCDoor), "ISCDoorSendToMonitorStationToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.NotUserSpecifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool SendToMonitorStation
        {
            get
            {
                // An unset value reads as false.
                object val = this["SendToMonitorStation"];
                if (val == null) return false;
                return (bool)val;
            }
            set { this["SendToMonitorStation"] = value; }
        }


        /// <summary>
        /// Gets/sets the maintenance mode flag.
        /// </summary> 
        [PersistentProperty("MaintenanceMode", DbType.Boolean, Nullable = true, DefaultValue = false)]
        [ToolTipText(typeof(Door), "DoorMaintenanceModeToolTipText")]
        [UserSelectableAttribute(UserSelectableParams.UserSpecifiable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool MaintenanceMode
        {
            get
            {
                // An unset value reads as false.
                object val = this["MaintenanceMode"];
                if (val == null) return false;
                return (bool)val;
            }
            set { this["MaintenanceMode"] = value; }
        }

        public bool CauseListManagedByDevice
        {
            get
            {
                // Always reports that the device manages the cause list.
                return true;
            }
        }

        public string GetDefaultCauseListValue(string listId)
        {
            // Only the ModeStatus list has a default, which is the integer value of
            // CauseModeValue.Permanent written as a string. Any other list ID returns an empty
            // string.
            string val = "";
            if (listId == "ModeStatus")
                val = Convert.ToString(((int)(CauseModeValue.Permanent)));
            return val;
        }

        public void CleanContainerforMaintenanceModeView()
        {

        }


    }
}
