/*
 * Keeps a persistent door record tied to one reader, with three timing values, driver-reported
 * status, and a group of boolean event flags, all read and written through the base object's
 * string-keyed indexer. When the container is loaded, Initialize adds the door's ActionItem
 * records to Container before base initialization runs. Before a write, Validate first fills the
 * controller and parent fields from the aggregate, then checks the reader, then checks the three
 * timing values. The reader check compares against those controller fields, so this order is
 * required. ValidateReader and Delete keep reader direction in step with the door: the chosen
 * reader is set to Out, and a reader the door leaves or loses is set to Disabled, each being added
 * to Container so it is updated along with the door. Delete is refused while non-template access
 * modes reference the door, unless the door or its aggregate is marked for deletion, in which case
 * those access modes are marked as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    /// <summary>
    /// The Assa Abloy Door class. This inherits from the NGC generic Door class
    /// The door class is the class used to control physical doors with lock/monitor switch pairs
    /// and actions associated with the door.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
    [PersistentClass("AssaAbloyDoor", false)]
    [ClassDescription(typeof(AssaAbloyObjects.AssaAbloyDoor), "AssaAbloyDoorDescription")]
    [Guid("5522E164-6405-466c-B5FD-E50A23030691")]
    [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
    [LookUpID(typeof(AssaAbloyReader), "Reader", "ReaderID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [DefaultSelectionColumns("Name, Description, Reader, OpenStatus, AlarmStateStatus, ModeStatus, DeadboltStatus, MonitorState, RxHeld", SelectedColumnsOnly = true)]
    public class AssaAbloyDoor : Door, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, IHaveDriverIgnoreChangeProperties, IHaveDriverOwnedProperties, IHaveCauseList
    {

        /// <summary>
        /// Inclusive lower bound shared by the shunt, unlock and alternate-unlock checks in
        /// Validate. It is also the minimum given to the UI range attribute on those three
        /// properties, so the control and the save-time check agree at the low end.
        /// </summary>
        public const int MinShuntUnlockAltUnlockTime = 1;
        /// <summary>
        /// Inclusive upper bound, used only by the three Validate checks. The UI range attribute on
        /// those properties allows values up to int.MaxValue, so a value such as 300 is accepted by
        /// the control but raises the matching out-of-range exception when Validate runs.
        /// </summary>
        public const int MaxShuntUnlockAltUnlockTime = 255;

        /// <summary>
        /// A template returns before doing anything, so it gets neither action items nor base
        /// initialization from this override. For any other door, action items are loaded only when
        /// loadContainer is true.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            // For templates we must simply return if initialize is called.
            if (Template) return;

            if (loadContainer)
            {
                LoadActionItems();
            }

            // Base initialization runs after the action items are added, so it sees a Container
            // that already holds them.
            base.Initialize(loadContainer);
        }

        /// <summary>
        /// Loads the action items and sets up the monitoring of actions to this AssaAbloyDoor.
        /// </summary>
        private void LoadActionItems()
        {
            // Action items are matched on both this door's ObjectID and its full type name. An
            // ActionItem whose SourceID equals this ID but whose SourceType names another class is
            // not picked up.
            var where = "SourceID = ? AND SourceType = ?";
            var values = new object[] { ObjectID, ClassType.FullName };

            // The result is taken with as. If the call returns null, or anything that is not an
            // IDataServiceCollection, the method returns and Container is left unchanged.
            var collection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), where, values) as IDataServiceCollection;

            if (collection == null)
            {
                return;
            }

            // Container loading is switched off before enumerating, the same setting this class
            // applies before every collection loop it runs.
            collection.LoadContainerOnEnumeration = false;
            foreach (var item in collection)
            {
                Container.Add(item);
            }
            // The collection is disposed only after every item has been added. The items stay in
            // Container after disposal.
            collection.Dispose();
        }

        /// <summary>
        /// Copies data over to a new instance of the specified kind of database object from this database object.
        /// </summary>
        /// <param name="newObject">New instance of the specific kind of database object this object should copy into.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The target must be an AssaAbloyDoor. A null target, or one of any other type, fails
            // the is check and raises ArgumentException before any property is touched, so
            // dbObject is never used while null.
            var dbObject = newObject as AssaAbloyDoor;

            if (!(newObject is AssaAbloyDoor))
            {
                throw new ArgumentException("CopyTo of AssaAbloyDoor Object did not get an AssaAbloyDoor Object passed in.");
            }

            // Copies the three timing values, SendToJournal and SendToMonitorStation, and eleven
            // boolean flags. base.CopyTo runs afterwards, so a base copy of any of the same
            // properties would overwrite the values set here.
            dbObject.ABShuntTime = ABShuntTime;
            dbObject.ABAltUnlockTime = ABAltUnlockTime;
            dbObject.ABUnlockTime = ABUnlockTime;
            dbObject.SendToJournal = SendToJournal;
            dbObject.SendToMonitorStation = SendToMonitorStation;
            dbObject.SecuredRxHeld = SecuredRxHeld;
            dbObject.SecuredDoorOpen = SecuredDoorOpen;
            dbObject.SecuredDoorForced = SecuredDoorForced;
            dbObject.SecuredDoorSecured = SecuredDoorSecured;
            dbObject.SecuredAccessGranted = SecuredAccessGranted;
            dbObject.SecuredAccessDenied = SecuredAccessDenied;
            dbObject.PassageDoorOpen = PassageDoorOpen;
            dbObject.PassageRxHeld = PassageRxHeld;
            dbObject.PassageDoorSecured = PassageDoorSecured;
            dbObject.PassageAccessDenied = PassageAccessDenied;
            dbObject.EscapeReturnAllowed = EscapeReturnAllowed;

            base.CopyTo(newObject);
        }

        /// <summary>
        /// Performs validation prior to the object being written out to the DB.
        /// </summary>
        /// <param name="currentOperator">Operator currently set by a call to DbManager.SetCurrentOperator</param>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // If the aggregate is a DoorServiceRouter, that router becomes both controller and
            // parent and also supplies the partition. Otherwise only the controller is filled,
            // from ParentClassType and ParentID, and PartitionID and the parent fields are left as
            // they are.
            var dsr = Aggregate as DoorServiceRouter;
            if (dsr != null)
            {
                ControllerClassType = dsr.ClassType;
                ControllerID = dsr.ObjectID;
                PartitionID = dsr.PartitionID;
                ParentObjectType = dsr.ClassType;
                ParentObjectID = dsr.ObjectID;
                // This runs on every validation under a router, so any true value set earlier is
                // reset to false when the door is saved.
                DeadboltStatus = false; // Override base door class default value:TRUE to make FALSE
            }
            else
            {
                ControllerClassType = ParentClassType;
                ControllerID = ParentID;
            }

            // This call must come after the controller assignment above. ValidateReader compares
            // the reader's controller with this door's ControllerID and ControllerClassType, so
            // calling it earlier would compare against stale values.
            ValidateReader(this);
            // Each timing check throws on failure, so base.Validate is reached only when the
            // reader and all three timing values pass. The first failing check decides which
            // message is raised.
            ValidateDoorShuntTime();
            ValidateDoorUnlockTime();
            ValidateDoorAlternateUnlockTime();

            base.Validate(currentOperator);
        }

        /// <summary>
        /// Validates the door reader.
        /// </summary>
        /// <param name="door">The door.</param>
        private void ValidateReader(AssaAbloyDoor door)
        {
            // The only call passes this, so door and this are the same object here. The flag
            // assignments below write through this, and the rest of the method reads through door.
            if (door == null) return;

            PropertyChangedEventArgs changedReader;
            // changedReader stays null when ReaderID has not changed in this edit. That null is
            // what lets an existing door with an unchanged reader skip the later checks.
            door.ChangedPropertyDictionary.TryGetValue("ReaderID", out changedReader);

            // The lookup uses the current ReaderID. An unset ReaderID reads as int.MinValue and is
            // passed to the lookup as it is.
            var reader = ClientServerConnection.Instance.FindObject(typeof(AssaAbloyReader), door.ReaderID) as AssaAbloyReader;

            // A new door that has a reader takes all ten event flags from the reader's IsPowered
            // value; for example, IsPowered true sets all ten to true. The same assignment is
            // repeated at the end of the method for any door that has a reader.
            if (door.State == ObjectState.New && reader != null)
            {
                PassageDoorSecured = PassageAccessDenied = PassageDoorOpen = PassageRxHeld = SecuredDoorSecured =
                    SecuredAccessDenied = SecuredAccessGranted = SecuredDoorForced = SecuredDoorOpen = SecuredRxHeld = reader.IsPowered;
            }

            // An existing door whose ReaderID did not change returns here. The controller match,
            // the duplicate-use check and the direction updates therefore run only on creation or
            // when the reader is switched.
            if (changedReader == null && door.State != ObjectState.New) return;

            if (reader != null)
            {
                // The reader must belong to the same controller as the door, matched on both ID
                // and class type. A reader with the same controller ID but a different controller
                // class type is still rejected.
                if (reader.ControllerID != door.ControllerID || reader.ControllerClassType != door.ControllerClassType)
                {
                    throw new DataServiceException("DoorIsReferencingAReaderOnADifferentDSR", typeof(AssaAbloyDoor), new object[] { door.Name, reader.Name, reader.ControllerName })
                              {
                                  ReasonCode = DataServiceLayerExceptionCode.CreateObjectViolatingRuleCheck
                              };
                }
            }

            // This runs before any direction change, so a reader already used by another door
            // causes a throw before either the old or the new reader is modified. With a null
            // reader it returns at once.
            CheckReaderInUse(door, reader);

            // Remove old reader from container to update it.
            var oldReader = (null == changedReader || changedReader.OldValue == null) ? null : ClientServerConnection.Instance.FindObject(typeof(AssaAbloyReader), (int)changedReader.OldValue) as AssaAbloyReader;
            // The old reader is looked up only when ReaderID changed and had a previous value, and
            // that value is unboxed directly to int. It is set to Disabled and added to Container,
            // so the reader the door leaves is updated together with the door.
            if (oldReader != null)
            {
                oldReader.ReaderDirection = ReaderDirectionValue.Disabled;
                door.Container.Add(oldReader);
            }

            // When the reader is cleared, the method ends here, after the old reader has been
            // disabled; there is no new reader to set to Out.
            if (reader == null) return;

            // The direction property is assigned only when it is not already Out. The reader is
            // added to Container on the next line either way.
            if (reader.ReaderDirection != ReaderDirectionValue.Out)
            {
                reader.ReaderDirection = ReaderDirectionValue.Out;
            }
            // Add door selected to the container to update it.
            door.Container.Add(reader);
            // Repeats the IsPowered copy whenever a reader is set or changed. For example, moving
            // an existing door to a reader whose IsPowered is false sets all ten flags to false.
            PassageDoorSecured = PassageAccessDenied = PassageDoorOpen = PassageRxHeld = SecuredDoorSecured =
                SecuredAccessDenied = SecuredAccessGranted = SecuredDoorForced = SecuredDoorOpen = SecuredRxHeld = reader.IsPowered;
        }

        /// <summary>
        /// Checks to see if the specified reader is already in use.
        /// </summary>
        /// <param name="door">The door.</param>
        /// <param name="reader">The reader.</param>
        private void CheckReaderInUse(AssaAbloyDoor door, AssaAbloyReader reader)
        {
            // Rejects the reader if any other door already references it. Other doors are found by
            // querying for a different ObjectID with the same ReaderID, and the first match
            // throws.
            if (door == null || reader == null) return;

            // The ObjectID <> ? condition excludes this door, so re-saving a door that keeps its
            // own reader is not treated as a duplicate.
            var doorCollection = ClientServerConnection.Instance.FindCollection(typeof(AssaAbloyDoor), "ObjectID <> ? AND ReaderID = ?", new object[] { door.ObjectID, reader.ObjectID }) as DataServiceCollection;
            if (doorCollection == null) return;

            doorCollection.LoadContainerOnEnumeration = false;
            foreach (var item in doorCollection)
            {
                // Items that are not AssaAbloyDoor are skipped. Any door item is enough to throw,
                // because the query has already filtered on the reader.
                var doorItem = item as AssaAbloyDoor;

                if (doorItem != null)
                {
                    throw new DataServiceException("DuplicateDoorReaderReference", typeof(AssaAbloyDoor), new object[] { reader.Name, doorItem.Name, doorItem.Name })
                              {
                                  ReasonCode = DataServiceLayerExceptionCode.CreateObjectViolatingRuleCheck
                              };
                }
            }

            doorCollection.Dispose();
        }

        /// <summary>
        /// Checks ABShuntTime against the inclusive range 1 to 255. The check runs for every new
        /// door, but for a modified door only when ABShuntTime is among the changed properties, so
        /// an out-of-range value already stored is not checked again on unrelated edits.
        /// </summary>
        private void ValidateDoorShuntTime()
        {
            // Example: a modified door where only Name changed returns here, while a new door with
            // ABShuntTime 0 continues and throws. A state that is neither New nor Modified also
            // returns.
            if (State != ObjectState.New  &&
                (State != ObjectState.Modified || !ChangedPropertyDictionary.ContainsKey("ABShuntTime"))) return;

            // Both bounds are inclusive: 1 and 255 pass, and 0 and 256 fail. An unset value reads
            // as int.MinValue and also fails.
            if (ABShuntTime >= MinShuntUnlockAltUnlockTime && ABShuntTime <= MaxShuntUnlockAltUnlockTime)
            {
                return;
            }

            throw new DataServiceException("DoorShuntTimeOutOfRange", ClassType)
                      {
                          ReasonCode = DataServiceLayerExceptionCode.CreateObjectViolatingRuleCheck
                      };
        }

        /// <summary>
        /// Applies the same New-or-changed rule and the same 1 to 255 range to ABUnlockTime, with
        /// its own message key. The column default of 5 passes.
        /// </summary>
        private void ValidateDoorUnlockTime()
        {
            if (State != ObjectState.New && 
                (State != ObjectState.Modified || !ChangedPropertyDictionary.ContainsKey("ABUnlockTime"))) return;

            if (ABUnlockTime >= MinShuntUnlockAltUnlockTime && ABUnlockTime <= MaxShuntUnlockAltUnlockTime)
            {
                return;
            }

            throw new DataServiceException("DoorUnlockTimeOutOfRange", ClassType)
                      {
                          ReasonCode = DataServiceLayerExceptionCode.CreateObjectViolatingRuleCheck
                      };
        }

        /// <summary>
        /// Applies the same rule to ABAltUnlockTime. The default of 10 passes, while 256 raises
        /// DoorAltUnlockTimeOutOfRange.
        /// </summary>
        private void ValidateDoorAlternateUnlockTime()
        {
            if (State != ObjectState.New &&
                (State != ObjectState.Modified || !ChangedPropertyDictionary.ContainsKey("ABAltUnlockTime"))) return;

            if (ABAltUnlockTime >= MinShuntUnlockAltUnlockTime && ABAltUnlockTime <= MaxShuntUnlockAltUnlockTime)
            {
                return;
            }

            throw new DataServiceException("DoorAltUnlockTimeOutOfRange", ClassType)
                      {
                          ReasonCode = DataServiceLayerExceptionCode.CreateObjectViolatingRuleCheck
                      };
        }

        /// <summary>
        /// The access-mode check runs first because it can throw. Since it comes before the reader
        /// update, a refused delete leaves the reader's direction untouched, and base.Delete runs
        /// only after both steps succeed.
        /// </summary>
        protected override void Delete()
        {
            // Check that this door is not used in any access mode before performing delete operation
            ValidateDoorIsBeingUsedByAssaAbloyAccessModes();

            // Update or mark for deletion afferent ReaderDirection for this door, in case the door is being deleted
            MarkAssociatedReaderDirectionAsUnknown();

            base.Delete();
        }

        /// <summary>
        /// Validates if the Assa Abloy Door is being used by any Assa Abloy Access Modes
        /// </summary>
        private void ValidateDoorIsBeingUsedByAssaAbloyAccessModes()
        {
            // Only non-template access modes that point at this door are counted. Template access
            // modes never block the delete and are never marked for deletion by it.
            var accessModeCollection = ClientServerConnection.Instance.FindCollection(
                                       typeof(AssaAbloyAccessMode),
                                       "AssaAbloyDoorID = ? AND Template = ?",
                                       new object[] { ObjectID, false }
                                       ) as DataServiceCollection;

            // If no access mode references the door, this check changes nothing and the delete
            // continues.
            if (accessModeCollection == null || accessModeCollection.Count <= 0) return;

            // The condition reads as (Aggregate is set and marked for deletion) or (this door is
            // marked). In either case, each referencing access mode is marked for deletion and
            // added to Container, and the delete is not blocked.
            if (Aggregate != null && Aggregate.MarkForDeletion || MarkForDeletion)
            {
                accessModeCollection.LoadContainerOnEnumeration = false;

                foreach (var item in accessModeCollection)
                {
                    var cesAccessMode = item as AssaAbloyAccessMode;

                    if (cesAccessMode != null)
                    {
                        cesAccessMode.MarkForDeletion = true;
                        Container.Add(cesAccessMode);
                    }
                }
            }
            else
            {
                // Otherwise the delete is refused. Each name is quoted and followed by a semicolon
                // and a space; for example, modes Lobby and Dock give 'Lobby'; 'Dock'; and this
                // text is passed with the door name to the exception.
                var accessModeNames = string.Empty;
                accessModeCollection.LoadContainerOnEnumeration = false;

                foreach (var item in accessModeCollection)
                {
                    var cesAccessMode = item as AssaAbloyAccessMode;

                    if (cesAccessMode != null)
                    {
                        accessModeNames += "'" + cesAccessMode.Name + "'; ";
                    }
                }

                // If the collection held items but none of them was an AssaAbloyAccessMode, the
                // name text stays empty and the delete is allowed.
                if (string.IsNullOrEmpty(accessModeNames)) return;

                throw new DataServiceException("DoorIsInUsedByAssaAbloyAccessModes", ClassType, new object[] { Name, accessModeNames })
                          {
                              ReasonCode = DataServiceLayerExceptionCode.CreateObjectViolatingRuleCheck
                          };
            }
        }

        /// <summary>
        /// Marks the associated reader's direction as unknown if door is marged for deletion
        /// </summary>
        private void MarkAssociatedReaderDirectionAsUnknown()
        {
            // Sets the reader to Disabled, the same value ValidateReader gives a reader that a
            // door leaves. The lookup matches this door's ReaderID and skips template readers.
            var selectedReader = ClientServerConnection.Instance.FindObject(
                                 typeof(AssaAbloyReader),
                                 "ObjectID = ? AND Template = ?",
                                 new object[] { ReaderID, false }
                                 ) as AssaAbloyReader;

            // If there is no reader, or only a template reader with that ID, there is nothing to
            // update.
            if (selectedReader == null) return;

            selectedReader.ReaderDirection = ReaderDirectionValue.Disabled;
            Container.Add(selectedReader);
        }

        [ToolTipText(typeof(AssaAbloyObjects.AssaAbloyDoor), "AssaAbloyDoorReaderToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseTabSelectableOnly)]
        [PropertyCacheEnabled("ReaderID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForInsertAndDeletionOnly | NoAuditDetailAttributeOptions.NotForUpdates)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        public ObjectKey Reader
        {
            // A ReaderID below 1, including the int.MinValue returned for an unset value, is shown
            // as key 0, so the selection control never receives a negative ID.
            get { return new ObjectKey(typeof(AssaAbloyReader), (ReaderID < 1) ? 0 : ReaderID); }
            set
            {
                // A null key clears the reader by storing 0. Otherwise the first key value is cast
                // to int, so a key whose first value is not a boxed int throws
                // InvalidCastException.
                ReaderID = ((value == null) ? 0 : (int)value.Values[0]);
            }
        }

        [MonitorState()]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForInsertAndDeletionOnly | NoAuditDetailAttributeOptions.NotForUpdates)]
        [PropertyCacheEnabled("AlarmStateStatus, ModeStatus, OpenStatus")]
        [ToolTipText(typeof(AssaAbloyObjects.AssaAbloyDoor), "AssaAbloyDoorMonitorStateToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseTabSelectableOnly)]
        [Configurable(ConfigurableParams.Searchable | ConfigurableParams.Quickviewable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        public DoorMonitorState MonitorState
        {
            // Status is resolved in a fixed priority: the alarm states Fault, GlassBreak and Smoke
            // first, then an OpenFault open status, then the mode. For example, AlarmStateStatus
            // Smoke with ModeStatus Unlocked reports Smoke, and an alarm state outside that list
            // with ModeStatus Shunt reports Shunted.
            get
            {
                if (AlarmStateStatus == DoorAlarmStateStatus.Fault)
                {
                    return DoorMonitorState.Fault;
                }
                if (AlarmStateStatus == DoorAlarmStateStatus.GlassBreak)
                {
                    return DoorMonitorState.GlassBreak;
                }
                if (AlarmStateStatus == DoorAlarmStateStatus.Smoke)
                {
                    return DoorMonitorState.Smoke;
                }
                if (OpenStatus == DoorOpenStatus.OpenFault)
                {
                    return DoorMonitorState.OpenFault;
                }
                if (ModeStatus == DoorModeStatus.Unlocked)
                {
                    return DoorMonitorState.Unlocked;
                }
                if (ModeStatus == DoorModeStatus.UnlockedForFacilityCode)
                {
                    return DoorMonitorState.UnlockedForFacilityCode;
                }
                if (ModeStatus == DoorModeStatus.Locked)
                {
                    return DoorMonitorState.Locked;
                }
                if (ModeStatus == DoorModeStatus.Shunt)
                {
                    return DoorMonitorState.Shunted;
                }

                // Any combination not listed above, such as a panic mode or no mode reported yet,
                // is reported as Fault.
                return DoorMonitorState.Fault;
            }
        }

        /// <summary>
        /// Returns a new array of five status property names on each call. All five also appear in
        /// GetDriverIgnoreChangeProperties.
        /// </summary>
        public string[] GetDriverOwnedProperties()
        {
            return new[]
                   {
                       "ModeStatus",
                       "AlarmStateStatus",
                       "OpenStatus",
                       "AdmitStatus",
                       "DeadboltStatus"
                   };
        }

        /// <summary>
        /// Returns a new array of nine names on each call: the five driver-owned status properties,
        /// plus the computed MonitorState, LastModifiedTime, LastModifiedByID and Description.
        /// </summary>
        public string[] GetDriverIgnoreChangeProperties()
        {
            return new []
                   {
                       "ModeStatus",
                       "MonitorState",
                       "LastModifiedTime",
                       "LastModifiedByID",
                       "Description",
                       "AlarmStateStatus",
                       "OpenStatus",
                       "AdmitStatus",
                       "DeadboltStatus"
                   };
        }

        /// <summary>
        /// In this class it is read only by ObjectAuditInfo, as display text for a previous
        /// ReaderID. Nothing here assigns it, and while it is null the numeric old value is kept.
        /// </summary>
        public string ReaderName { get; set; }

        /// <summary>
        /// ID-to-name conversion runs only for ObjectChanged messages with field auditing on and
        /// both args and auditProperties present. Because args is passed by ref, the loop below
        /// works on whatever array the conversion leaves behind.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            if (enableFieldAudit && messageType.Equals("ObjectChanged") && null != args && null != auditProperties)
            {
                LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
            }

            if (args != null)
            {
                foreach (var property in args)
                {
                    int oldIdValue;

                    // A ReaderID change whose old value still parses as an integer has its
                    // OldValue replaced by ReaderName; for example, OldValue 12 with ReaderName
                    // Front Entry becomes Front Entry. An old value that the conversion above has
                    // already turned into a name fails the parse and is left alone.
                    if (null != property.OldValue &&
                        int.TryParse(property.OldValue.ToString(), out oldIdValue) &&
                        property.Property == "ReaderID" && null != ReaderName)
                    {
                        property.OldValue = ReaderName;
                    }
                }
            }

            // The args array, possibly rewritten, is passed to the base class, and its result is
            // returned unchanged.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }

        /// <summary>
        /// A constant false that no state of the object affects.
        /// </summary>
        public bool CauseListManagedByDevice
        {
            get { return false; }
        }

        /// <summary>
        /// Any listId other than ModeStatus, including null, returns an empty string. The ==
        /// comparison on strings does not throw on null.
        /// </summary>
        public string GetDefaultCauseListValue(string listId)
        {
            string defaultModeValue = "";

            if (listId == "ModeStatus")
            {
                // The default is the numeric text of Locked (the LockDoor action's value), not its
                // name, because cause-list values are stored as integer strings.
                defaultModeValue = ((int)DoorModeStatus.Locked).ToString();
            }

            return defaultModeValue;
        }

        /// <summary>
        /// A constant false, with the same value on every call.
        /// </summary>
        public bool CanDirectExecute
        {
            get { return false; }
        }

        /// <summary>
        /// Builds a new single-entry list on each call. The entry ties the ModeStatus property to
        /// the LockDoor action type name and to GetDefaultCauseListValue as its default-value
        /// callback, so its default is the integer text of Locked.
        /// </summary>
        public List<CauseListPropertyInfo> GetCauseListProperties()
        {
            return new List<CauseListPropertyInfo>()
                                      {
                                          new CauseListPropertyInfo("ModeStatus",
                                              "LanneDex.NextGen.Common.Actions.LockDoor", GetDefaultCauseListValue)
                                      };
        }

        /// <summary>
        /// Stored through the base indexer. A null stored value reads back as int.MinValue, which
        /// falls outside the UI range of 1 and up and which Reader shows as key 0. The column
        /// default of 0 is also shown as 0.
        /// </summary>
        [PersistentProperty("ReaderID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(AssaAbloyObjects.AssaAbloyDoor), "AssaAbloyDoorReaderIDToolTipText")]
        [Configurable(ConfigurableParams.CanModifyPostCreation)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        public virtual int ReaderID
        {
            get
            {
                var value = this["ReaderID"];
                return (value == null ? int.MinValue : (int)value);
            }
            set
            {
                this["ReaderID"] = value;
            }
        }

        #region Door Timing Section

        #region AssaAbloy Door Timeing Attributes

        /// <summary>
        /// The default of 30 lies inside the 1 to 255 range that Validate enforces. An unset value
        /// reads as int.MinValue and fails that check, while the UI attribute accepts anything from
        /// 1 upward.
        /// </summary>
        [PersistentProperty("ABShuntTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 30)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorShuntTimeToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [ControlIntegerRangeValidation(MinShuntUnlockAltUnlockTime, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        public virtual int ABShuntTime
        {
            get
            {
                var value = this["ABShuntTime"];
                return (value == null ? int.MinValue : (int)value);
            }
            set
            {
                this["ABShuntTime"] = value;
            }
        }

        /// <summary>
        /// The default of 5 is in range. The value is checked in Validate only when the door is new
        /// or this property changed.
        /// </summary>
        [PersistentProperty("ABUnlockTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 5)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorUnlockTimeToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [ControlIntegerRangeValidation(MinShuntUnlockAltUnlockTime, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        public virtual int ABUnlockTime
        {
            get
            {
                var value = this["ABUnlockTime"];
                return (value == null ? int.MinValue : (int)value);
            }
            set
            {
                this["ABUnlockTime"] = value;
            }
        }

        /// <summary>
        /// The default of 10 is in range. The same on-change rule and 1 to 255 bounds apply as for
        /// the other two timing values.
        /// </summary>
        [PersistentProperty("ABAltUnlockTime", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 10)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorAltUnlockTimeToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [ControlIntegerRangeValidation(MinShuntUnlockAltUnlockTime, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        public virtual int ABAltUnlockTime
        {
            get
            {
                var value = this["ABAltUnlockTime"];
                return (value == null ? int.MinValue : (int)value);
            }
            set
            {
                this["ABAltUnlockTime"] = value;
            }
        }

        /// <summary>
        /// Null reads as false. When the aggregate is a DoorServiceRouter, Validate forces this to
        /// false, so any value set by other code is overwritten on save in that case.
        /// </summary>
        [PersistentProperty("DeadboltStatus", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorDeadBoltStatusToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseTabSelectableOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForInsertAndDeletionOnly | NoAuditDetailAttributeOptions.NotForUpdates)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool DeadboltStatus
        {
            get
            {
                var value = this["DeadboltStatus"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["DeadboltStatus"] = value;
            }
        }

        #endregion

        #endregion

        #region Assa Abloy Door Device State property fields

        #region PassageRxMode

        /// <summary>
        /// The column is non-nullable with Unknown as its default. The setter stores the enum as
        /// int to match the Int32 column, and the getter unboxes the stored int back to the enum,
        /// falling back to Unknown on null.
        /// </summary>
        [PersistentProperty("PassageRxMode", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = (int)PassageRxMode.Unknown)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorPassageRxModeToolTipText")]
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForInsertAndDeletionOnly | NoAuditDetailAttributeOptions.NotForUpdates)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox",
            QuickSearch = false)]
        public virtual PassageRxMode PassageRxMode
        {
            get
            {
                var value = this["PassageRxMode"];
                return (value == null ? PassageRxMode.Unknown : (PassageRxMode)value);
            }
            set
            {
                this["PassageRxMode"] = (int)value;
            }
        }

        #endregion

        #region SecuredRxHeld

        /// <summary>
        /// One of ten flags that ValidateReader sets together from the reader's IsPowered value,
        /// both on creation and on each reader change. A value set directly lasts only until the
        /// next such validation; otherwise null reads as false.
        /// </summary>
        [PersistentProperty("SecuredRxHeld", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorSecuredRxHeldToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool SecuredRxHeld
        {
            get
            {
                var value = this["SecuredRxHeld"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["SecuredRxHeld"] = value;
            }
        }

        #endregion

        #region SecuredDoorOpen

        /// <summary>
        /// Part of the same IsPowered group, so the value given here can be replaced when the door
        /// is created or its reader changes.
        /// </summary>
        [PersistentProperty("SecuredDoorOpen", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorSecuredDoorOpenToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool SecuredDoorOpen
        {
            get
            {
                var value = this["SecuredDoorOpen"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["SecuredDoorOpen"] = value;
            }
        }

        #endregion

        #region SecuredDoorForced

        [PersistentProperty("SecuredDoorForced", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorSecuredDoorForcedToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool SecuredDoorForced
        {
            get
            {
                var value = this["SecuredDoorForced"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["SecuredDoorForced"] = value;
            }
        }

        #endregion

        #region SecuredDoorSecured

        [PersistentProperty("SecuredDoorSecured", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorSecuredDoorSecuredToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool SecuredDoorSecured
        {
            get
            {
                var value = this["SecuredDoorSecured"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["SecuredDoorSecured"] = value;
            }
        }

        #endregion

        #region SecuredAccessGranted

        [PersistentProperty("SecuredAccessGranted", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorSecuredAccessGrantedToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool SecuredAccessGranted
        {
            get
            {
                var value = this["SecuredAccessGranted"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["SecuredAccessGranted"] = value;
            }
        }

        #endregion

        #region SecuredAccessDenied

        [PersistentProperty("SecuredAccessDenied", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorSecuredAccessDeniedToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool SecuredAccessDenied
        {
            get
            {
                var value = this["SecuredAccessDenied"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["SecuredAccessDenied"] = value;
            }
        }

        #endregion

        #region PassageRxHeld

        /// <summary>
        /// Passage flags belong to the same IsPowered group as the secured flags. A reader change
        /// sets every passage and secured flag together to one value.
        /// </summary>
        [PersistentProperty("PassageRxHeld", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorPassageRxHeldToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool PassageRxHeld
        {
            get
            {
                var value = this["PassageRxHeld"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["PassageRxHeld"] = value;
            }
        }

        #endregion

        #region PassageDoorOpen

        [PersistentProperty("PassageDoorOpen", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorPassageDoorOpenToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool PassageDoorOpen
        {
            get
            {
                var value = this["PassageDoorOpen"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["PassageDoorOpen"] = value;
            }
        }

        #endregion

        #region PassageDoorSecured

        [PersistentProperty("PassageDoorSecured", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorPassageDoorSecuredToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool PassageDoorSecured
        {
            get
            {
                var value = this["PassageDoorSecured"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["PassageDoorSecured"] = value;
            }
        }

        #endregion

        #region PassageAccessDenied

        [PersistentProperty("PassageAccessDenied", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorPassageAccessDeniedToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool PassageAccessDenied
        {
            get
            {
                var value = this["PassageAccessDenied"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["PassageAccessDenied"] = value;
            }
        }

        #endregion

        #region EscapeReturnAllowed

        /// <summary>
        /// Not among the ten flags that ValidateReader sets from IsPowered, so it keeps whatever
        /// value it is given. CopyTo does copy it.
        /// </summary>
        [PersistentProperty("EscapeReturnAllowed", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorEscapeReturnAllowedToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseAndPropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
            QuickSearch = false)]
        public virtual bool EscapeReturnAllowed
        {
            get
            {
                var value = this["EscapeReturnAllowed"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["EscapeReturnAllowed"] = value;
            }
        }

        #endregion

        #region RxHeld

        /// <summary>
        /// Listed in the default selection columns and shown only on the browse tab. No code in
        /// this class writes it, and CopyTo in this class does not include it.
        /// </summary>
        [PersistentProperty("RxHeld", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyDoor), "AssaAbloyDoorRxHeldToolTipText")]
        [UserSelectable(UserSelectableParams.BrowseTabSelectableOnly)]
        public virtual bool RxHeld
        {
            get
            {
                var value = this["RxHeld"];
                return (value == null ? false : (bool)value);
            }
            set
            {
                this["RxHeld"] = value;
            }
        }

        #endregion

        #endregion

        #region Door Class Overriden Properties

        #region Door Status Section

        /// <summary>
        /// Overrides only to attach these attributes. Get and set forward to the base property
        /// unchanged.
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ForInsertAndDeletionOnly | NoAuditDetailAttributeOptions.NotForUpdates)]
        [Configurable(ConfigurableParams.Searchable | ConfigurableParams.Quickviewable)]
        public override DoorOpenStatus OpenStatusEx
        {
            get { return base.OpenStatusEx; }
            set { base.OpenStatusEx = value; }
        }

        /// <summary>
        /// Another pass-through, here exposing ClearanceFilterStatus on the properties tab as a
        /// text box.
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox",
            QuickSearch = false)]
        public override string ClearanceFilterStatus
        {
            get { return base.ClearanceFilterStatus; }
            set { base.ClearanceFilterStatus = value; }
        }

        #endregion

        
        #region Hardware section

        /// <summary>
        /// Gets/Sets the object key of the lock this door monitors. 
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        public override ObjectKey DoorLockObjectKey
        {
            get
            {
                return base.DoorLockObjectKey;
            }
            set
            {
                base.DoorLockObjectKey = value;
            }
        }

        /// <summary>
        /// Gets/Sets the object key of the switch that monitors the door.
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        public override ObjectKey DoorSwitchObjectKey
        {
            get
            {
                return base.DoorSwitchObjectKey;
            }
            set
            {
                base.DoorSwitchObjectKey = value;
            }
        }

        /// <summary>
        /// Gets/Sets the name of the area that should be assigned to the card holder immediately upon access through the door if Antipassback mode is used
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        public override string EntryAreaName
        {
            get
            {
                return base.EntryAreaName;
            }
            set
            {
                base.EntryAreaName = value;
            }
        }

        /// <summary>
        /// Gets/Sets the name of the area that is assigned to the card holder immediately upon access through the door if Antipassback mode is used
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        public override string ExitAreaName
        {
            get
            {
                return base.ExitAreaName;
            }
            set
            {
                base.ExitAreaName = value;
            }
        }

        /// <summary>
        /// Gets/Sets the object key of the reader that should be on the outside of the door
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        public override ObjectKey InReaderObjectKey
        {
            // The in and out reader keys pass straight through to the base. The reader direction
            // logic in this class works from ReaderID and does not read these keys.
            get
            {
                return base.InReaderObjectKey;
            }
            set
            {
                base.InReaderObjectKey = value;
            }
        }

        /// <summary>
        /// Gets/Sets the object key of the reader that should be on the inside of the door
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        public override ObjectKey OutReaderObjectKey
        {
            get
            {
                return base.OutReaderObjectKey;
            }
            set
            {
                base.OutReaderObjectKey = value;
            }
        }

        /// <summary>
        /// Gets/Sets the object key of the switch that sends a request to exit signal.
        /// </summary>
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        public override ObjectKey RTEObjectKey
        {
            get
            {
                return base.RTEObjectKey;
            }
            set
            {
                base.RTEObjectKey = value;
            }
        }

        #endregion

        /// <summary>
        /// (Key to TimeZone.TimeZoneID) Selects the primary time zone when active, during these times the card holders must use their 
        /// primary clearance area(s) to gain access.
        /// </summary>
        [PropertyCacheEnabled("TimeZoneID")]       
        [UserSelectable(UserSelectableParams.PropertiesTabSelectable)]
        [Configurable(ConfigurableParams.Searchable | ConfigurableParams.Quickviewable)]
        [NoAuditDetailAttribute(NoAuditDetailAttributeOptions.ForInsertAndDeletionOnly | NoAuditDetailAttributeOptions.NotForUpdates)]
        public LanneDex.CrossFire.Common.Core.ObjectKey TimeZoneKey
        {
            // Wraps TimeZoneID as it is, with no mapping of low or negative values, unlike the
            // Reader getter.
            get
            {
                return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), TimeZoneID);
            }
            set
            {
                // Unlike the Reader setter, a null key is rejected with ArgumentNullException
                // instead of clearing the ID.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // The first key value is converted with the invariant culture, so a string value
                // of 7 becomes 7 whatever the current culture is. A non-numeric value makes
                // Convert.ToInt32 throw.
                TimeZoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
            }
        }

        #endregion
    }
}
