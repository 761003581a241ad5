/*
 * Wraps an APC reader as a persisted data-service object. A constructor fills it from a database
 * row and maps null columns to sentinel values, and its typed properties read and write the
 * object's indexer, falling back to defaults when a value is null. The key properties turn board,
 * controller and schedule IDs into lookup keys, using a zero-ID placeholder when no board or
 * controller is set. On validation, a TimeZoneID change creates or reuses a schedule/time-zone
 * link and repoints the reader's action item to it. Deletion marks the reader's action items for
 * deletion, and VerifyTotalCardFormatsForApc counts distinct card formats across the controller's
 * readers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// Object that wraps a reader.
	/// </summary>
	[ClassDescription(typeof(ApcReader), "ApcReaderDescription")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[Guid("D503873B-7839-4427-A9CE-958F820F92A7")]
	[ConfigurableClass(ExistOnMAS = false)]
	[UserSelectable(UserSelectableParams.False)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ApcInput", "ObjectID,ClassType", "BoardID,BoardClassType", 43, ChildOrder = 1)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 44, ChildOrder = 2)]
	[ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair", "ObjectID", "ReaderID", 45, ChildOrder = 3)]
	[LookUpID("BoardObjectKey", "BoardID", "BoardClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerStar", "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerMiniStar", "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerWPSC", "LanneDex.NextGen.Common.SecurityObjects.ApcMainBoard" })]
	[LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcController" })]
	[LookUpID("BoardObjectKey", "BoardID", "BoardClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.ApcBoard", "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerStar", "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerMiniStar", "LanneDex.NextGen.Common.SecurityObjects.ApcStarCouplerWPSC", "LanneDex.NextGen.Common.SecurityObjects.ApcMainBoard" })]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[LookUpID(typeof(TimeSpec), "KPCommandScheduleKey", "KPCommandScheduleID", "ObjectID", "Name")]
	[ObjectKeyTagProperties(new string[] { "ControllerClassType", "Template", "MaintenanceMode" })]
    [MonitorLookUpId(typeof(ApcDoor), "InReaderID", "ObjectID")]
    [MonitorLookUpId(typeof(ApcDoor), "OutReaderID", "ObjectID")]
    [CLSCompliant(false)]
	public class ApcReader : CC8xReader, IApcReader
	{
		private static TraceSwitch _traceSwitch = new TraceSwitch("ApcReader", "ApcReader Trace Switch");
		// Upper limit on distinct card format IDs across all readers of one controller, checked by
		// VerifyTotalCardFormatsForApc; a total of exactly 8 passes and 9 fails.
		protected const int MAX_CARD_FORMATS_FOR_APC = 8;

        public ApcReader()
        {
        }

        /// <summary>
        /// Creates a reader from a database row.
        /// </summary>
        public ApcReader(DataRow row) : this()
        {
            // The ObjectID is written through the indexer and reused at the end to build
            // ObjectKey.Values, so the key carries the row's ID.
            int objectId = (int)row["ObjectID"];
            this["ObjectID"] = objectId;
            // A null GUID column becomes Guid.Empty, and the object key takes whatever GUID
            // results.
            GUID = row.IsNull("GUID") ? Guid.Empty : (Guid)row["GUID"];
            ObjectKey.Guid = GUID;
            Name = (string)row["Name"];
            Description = row.IsNull("Description") ? string.Empty : (string)row["Description"];
            Protected = !row.IsNull("Protected") && (bool)row["Protected"];
            // Nullable integer columns here and below fall back to int.MinValue rather than 0, so
            // a missing ID stays below 1 and the key properties treat it as unset; for example,
            // BoardObjectKey then returns a zero-ID key.
            PartitionID = row.IsNull("PartitionID") ? int.MinValue : (int)row["PartitionID"];
            LastModifiedTime = row.IsNull("LastModifiedTime") ? PlatformValues.MinDate : (DateTime)row["LastModifiedTime"];
            LastModifiedByID = row.IsNull("LastModifiedByID") ? int.MinValue : (int)row["LastModifiedByID"];
            Enabled = !row.IsNull("Enabled") && (bool)row["Enabled"];
            SlotIndex = row.IsNull("SlotIndex") ? int.MinValue : (int)row["SlotIndex"];
            BoardID = row.IsNull("BoardID") ? int.MinValue : (int)row["BoardID"];
            // Class types are stored as type-name strings and resolved through TypeManager; a null
            // column is passed on as an empty name.
            string boardClassTypeName = row.IsNull("BoardClassType") ? string.Empty : (string)row["BoardClassType"];
            BoardClassType = TypeManager.Instance[boardClassTypeName];
            // KPSlotIndex comes from a short column, so its sentinel is short.MinValue instead of
            // int.MinValue.
            KPSlotIndex = row.IsNull("KPSlotIndex") ? short.MinValue : (short)row["KPSlotIndex"];
            ControllerID = row.IsNull("ControllerID") ? int.MinValue : (int)row["ControllerID"];
            string controllerClassTypeName = row.IsNull("ControllerClassType") ? string.Empty : (string)row["ControllerClassType"];
            ControllerClassType = TypeManager.Instance[controllerClassTypeName];
            CommFailureID = row.IsNull("CommFailureID") ? int.MinValue : (int)row["CommFailureID"];
            AuxTamperInputID = row.IsNull("AuxTamperInputID") ? int.MinValue : (int)row["AuxTamperInputID"];
            AuxCommFailureID = row.IsNull("AuxCommFailureID") ? int.MinValue : (int)row["AuxCommFailureID"];
            // Template is not read from the row, so every object built from a row is a
            // non-template.
            Template = false;
            ObjectKey.Values = new object[] { objectId };
            // Both timeouts are stored as whole seconds in a 64-bit column; a stored 30 becomes a
            // 30-second TimeSpan, and null becomes TimeSpan.Zero.
            DisableTimeOut = row.IsNull("DisableTimeOut") ? TimeSpan.Zero : TimeSpan.FromSeconds((long)row["DisableTimeOut"]);
            DuressCodeUsed = !row.IsNull("DuressCodeUsed") && (bool)row["DuressCodeUsed"];
            TimeOut = row.IsNull("TimeOut") ? TimeSpan.Zero : TimeSpan.FromSeconds((long)row["TimeOut"]);
            PadDigit = row.IsNull("PadDigit") ? (byte)0 : (byte)row["PadDigit"];
            ReaderType = row.IsNull("ReaderType") ? default(ReaderTypes) : (ReaderTypes)row["ReaderType"];
            // A null direction becomes In, not the enum's default value.
            ReaderDirection = row.IsNull("ReaderDirection") ? ReaderDirectionValue.In : (ReaderDirectionValue)row["ReaderDirection"];
            StatusMessage = row.IsNull("StatusMessage") ? string.Empty : (string)row["StatusMessage"];
            CardNumsViaKP = !row.IsNull("CardNumsViaKP") && (bool)row["CardNumsViaKP"];
            KPCommandAllowed = !row.IsNull("KPCommandAllowed") && (bool)row["KPCommandAllowed"];
            KPCommandScheduleID = row.IsNull("KPCommandScheduleID") ? int.MinValue : (int)row["KPCommandScheduleID"];
            PINLength = row.IsNull("PINLength") ? (byte)0 : (byte)row["PINLength"];
            PINTimeSpecID = row.IsNull("PINTimeSpecID") ? int.MinValue : (int)row["PINTimeSpecID"];
            PinRequiredStatus = row.IsNull("PinRequiredStatus") ? default(ReaderPinRequirement) : (ReaderPinRequirement)row["PinRequiredStatus"];
            KeypadStatus = !row.IsNull("KeypadStatus") && (bool)row["KeypadStatus"];
            KeyPadUsed = row.IsNull("KeyPadUsed") ? default(ReaderKeyPadUsed) : (ReaderKeyPadUsed)row["KeyPadUsed"];
            OnlineStatus = !row.IsNull("OnlineStatus") && (bool)row["OnlineStatus"];
            CommunicationOkStatus = row.IsNull("CommunicationOkStatus") ? default(ReaderCommStatusType) : (ReaderCommStatusType)row["CommunicationOkStatus"];
            TamperStatus = !row.IsNull("TamperStatus") && (bool)row["TamperStatus"];
            ReaderActiveStatus = !row.IsNull("ReaderActiveStatus") && (bool)row["ReaderActiveStatus"];
            ParentID = row.IsNull("ParentID") ? int.MinValue : (int)row["ParentID"];
            string parentClassTypeName = row.IsNull("ParentClassType") ? string.Empty : (string)row["ParentClassType"];
            ParentClassType = TypeManager.Instance[parentClassTypeName];
            KeyPadCardFormatID = row.IsNull("KeyPadCardFormatID") ? int.MinValue : (int)row["KeyPadCardFormatID"];
            PinRequirement = row.IsNull("PinRequirement") ? default(ReaderPinRequirement) : (ReaderPinRequirement)row["PinRequirement"];
            KeypadCommandSelection = row.IsNull("KeypadCommandSelection") ? default(ReaderKeypadCommandSelection) : (ReaderKeypadCommandSelection)row["KeypadCommandSelection"];
            KeypadCommandAllowStatus = row.IsNull("KeypadCommandAllowStatus") ? default(ReaderKeypadCommandAllowStatus) : (ReaderKeypadCommandAllowStatus)row["KeypadCommandAllowStatus"];
            FirmwareVersionStatus = row.IsNull("FirmwareVersionStatus") ? string.Empty : (string)row["FirmwareVersionStatus"];
        }

		/// <summary>
		/// Validate the contents of this object about to be sent to the Data Server.
		/// </summary>
		protected override void Validate()
		{
			// Base validation runs first; if it throws, the action item update below is skipped.
			base.Validate();
            updateApcReaderActionItem();
        }

        /// <summary>
        /// Creates or updates ActionItem object for ApcReaders. 
        /// This action item is used to load/export item file from/to CCure device
        /// to send new data to Cmail. In this method, verification for adding action item in 
        /// event queue is done when Reader and TimeZone PIN both are changed.
        /// </summary>
        private void updateApcReaderActionItem()
        {
            // Only changed properties named TimeZoneID, compared case-insensitively, drive the
            // update; if TimeZoneID did not change, the loop body never runs.
            IEnumerator<PropertyChangedEventArgs> propertiesEnumerator = ChangedProperties.Where(cp => cp.Property.Equals("TimeZoneID", StringComparison.OrdinalIgnoreCase)).GetEnumerator();
            while (propertiesEnumerator.MoveNext())
            {
                try
                {
                    // Gets the link that pairs the PIN time spec with the new time zone, creating
                    // it if absent, and adds it to this reader's container.
                    ScheduleTimeZonePair sch = ScheduleTimeZonePair.GetOrCreateLink(this.PINTimeSpecID, this.TimeZoneID);                   
                    Container.Add(sch);                    
                    // The action item is matched by target type (this class's full name), target
                    // ID (this reader) and source type (the link class), so only the reader's
                    // schedule/time-zone item is found.
                    object[] findActionItemValues = new object[3] { typeof(ApcReader).FullName, this.ObjectID, typeof(ScheduleTimeZonePair).FullName };
                    ActionItem item = ClientServerConnection.Instance.FindObject(typeof(ActionItem), "TargetType = ? and TargetID = ? and SourceType = ?", findActionItemValues) as ActionItem;
                    if (item != null)
                    {
                        // Repoints the existing action item to this link's ID and adds it to the
                        // link's container; if no item exists, none is created here.
                        item.SourceID = sch.ObjectID;
                        sch.Container.Add(item);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is traced and swallowed, so the reader's validation continues
                    // and any further matching change is still processed.
                    Trace.WriteLine("Error: {0}", ex.Message + ex.StackTrace);
                }
            }            
        }

        // ControllerObjectKey also falls back to ApcController when no controller class type is
        // set.
        public override Type ControllerClassTypeDefault
        {
            get
            {
                return typeof(ApcController);
            }
        }

        // Constant for every APC reader; it does not depend on the board or the controller.
        public override int MaxFacilityCodesPerCardFormat
        {
            get
            {
                return 55;
            }
        }

        /// <summary>
        /// This property gives common table to store the card formats which are present in all the three boards of APC and APCRs.
        /// With this  table, the holes in the card format table can be minimized.
        /// </summary>
        [Configurable(ConfigurableParams.Default)]
        [PropertyCacheEnabled("BoardID,BoardClassType")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Update | NoAuditDetailAttributeOptions.Insert)]
        public override ObjectKey BoardObjectKey
        {
            get
            {
                // A BoardID below 1, including the int.MinValue set for a null column, yields a
                // key with ID 0. For example, BoardID int.MinValue with BoardClassType null gives
                // ObjectKey(ApcBoard, 0).
                if (BoardID < 1)
                {
                    if (this.BoardClassType == null)
                    {
                        return new ObjectKey(typeof(ApcBoard), 0);
                    }
                    return new ObjectKey(BoardClassType, 0);
                }
                return new ObjectKey(BoardClassType, BoardID);
            }
            set
            {
                // A null key is ignored and leaves BoardID and BoardClassType unchanged; otherwise
                // the first key value is cast to int as the board ID.
                if (value != null)
                {
                    BoardID = (int)value.Values[0];
                    BoardClassType = value.ClassType;
                }
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.Update | NoAuditDetailAttributeOptions.Insert)]
        [PropertyCacheEnabled("KPCommandScheduleID")]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [ToolTipText(typeof(ApcReader), "KPCommandScheduleID")]
        public override ObjectKey KPCommandScheduleKey
        {
            // Unlike the board and controller keys, no placeholder is substituted: an unset
            // schedule ID such as int.MinValue goes into the key as is.
            get { return new ObjectKey(typeof(TimeSpec), KPCommandScheduleID); }
            // Only the first key value is kept as the schedule ID; the key's class type is not
            // stored.
            set { KPCommandScheduleID = (int)value.Values[0]; }
        }
        
        [Configurable(ConfigurableParams.Default)]
        [PropertyCacheEnabled("ControllerID,ControllerClassType")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Update | NoAuditDetailAttributeOptions.Insert)]
        [ToolTipText(typeof(ApcReader), "APCReaderControllerToolTipText")]
        [UserSelectable(UserSelectableParams.UserSelectableOnCreate)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl")]
        public override ObjectKey ControllerObjectKey
        {
            get
            {
                // Same placeholder rule as BoardObjectKey: an ID below 1 yields ID 0, typed as
                // ApcController when no class type is set.
                if (ControllerID < 1)
                {
                    if (ControllerClassType == null)
                    {
                        return new ObjectKey(typeof(ApcController), 0);
                    }
                    return new ObjectKey(ControllerClassType, 0);
                }
                return new ObjectKey(ControllerClassType, ControllerID);
            }
            set
            {
                // Null is ignored; otherwise the controller ID and class type are both taken from
                // the key.
                if (value != null)
                {
                    ControllerID = (int)value.Values[0];
                    ControllerClassType = value.ClassType;
                }
            }
        }

        [ToolTipText(typeof(CC8xReader), "CC8xReaderReaderActiveStatusToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Update | NoAuditDetailAttributeOptions.Insert)]
        [PersistentProperty("ReaderActiveStatus", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		[UserSelectable(UserSelectableParams.UserSelectable)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public override bool ReaderActiveStatus
        {
            get
            {
                // The indexer yields null when no value has been set, which reads here as false.
                object readerActiveStatus = this["ReaderActiveStatus"];
                if (readerActiveStatus == null)
                {
                    return false;
                }

                return (bool)readerActiveStatus;
            }

            set
            {
                this["ReaderActiveStatus"] = value;
            }
        }

        /// <summary>
        /// Indicates whether the duress code is to be used for this reader. 
        /// </summary>
        [ToolTipText(typeof(Reader), "ReaderDuressCodeUsedToolTipText")]
        [PersistentProperty("DuressCodeUsed", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [Configurable(ConfigurableParams.DefaultConfigurable | ConfigurableParams.NotSaveToCache)]
        public override bool DuressCodeUsed
        {
            get
            {
                // Null from the indexer reads as false, matching the persisted default of false.
                object duressCode = this["DuressCodeUsed"];

                if (duressCode == null)
                {
                    return false;
                }
                else
                {
                    return (bool)duressCode;
                }
            }

            set
            {
                this["DuressCodeUsed"] = value;
            }
        }

        /// <summary>
        /// Indicates whether the card number to be displayed at Alarm monitor when Card + Pin is used for specifying the authentication method.
        /// </summary>
        [ToolTipText(typeof(CC8xReader), "CC8xReaderCardNumsViaKPToolTipText")]
        [PersistentProperty("CardNumsViaKP", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [Configurable(ConfigurableParams.DefaultConfigurable | ConfigurableParams.NotSaveToCache)]
        public override bool CardNumsViaKP
        {
            get
            {
                // Same null-as-false rule as DuressCodeUsed.
                object cardNumsViaKP = this["CardNumsViaKP"];

                if (cardNumsViaKP == null)
                {
                    return false;
                }
                else
                {
                    return (bool)cardNumsViaKP;
                }
            }

            set
            {
                this["CardNumsViaKP"] = value;
            }
        }

        /// <summary>
        /// Indicates the status whether the KeyPad Command Allowed to be fired or not
        /// </summary>
        [ToolTipText(typeof(Reader), "ReaderKPCommandAllowStatusToolTipText")]
        [PersistentProperty("KeypadCommandAllowStatus", System.Data.DbType.Int32, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [Configurable(ConfigurableParams.Default)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Update | NoAuditDetailAttributeOptions.Insert)]
        public override ReaderKeypadCommandAllowStatus KeypadCommandAllowStatus
        {
            get
            {
                // Null yields the enum's default; otherwise the int written by the setter is cast
                // back to the enum.
                object kpCommandAllowStatus = this["KeypadCommandAllowStatus"];
                if (kpCommandAllowStatus == null)
                {
                    return default(ReaderKeypadCommandAllowStatus);
                }

                return (ReaderKeypadCommandAllowStatus)kpCommandAllowStatus;
            }

            set
            {
                // Stored as an int so that the value matches the Int32 persistent column.
                this["KeypadCommandAllowStatus"] = (int)value;
            }
        }
        /// <summary>
        /// Indicates the selected KeyPad Command
        /// </summary>
        [ToolTipText(typeof(Reader), "ReaderKPCommandSelectionToolTipText")]
        [PersistentProperty("KeypadCommandSelection", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [UserSelectable(UserSelectableParams.UserSelectable)]
        [Configurable(ConfigurableParams.DefaultConfigurable | ConfigurableParams.NotSaveToCache)]
        public override ReaderKeypadCommandSelection KeypadCommandSelection
        {
            get
            {
                // Null yields the enum's default; the setter below stores the value as an int, as
                // the Int32 column requires.
                object kpCommandSelection = this["KeypadCommandSelection"];
                if (kpCommandSelection == null)
                {
                    return default(ReaderKeypadCommandSelection);
                }

                return (ReaderKeypadCommandSelection)kpCommandSelection;
            }

            set
            {
                this["KeypadCommandSelection"] = (int)value;
            }
        }

        protected override void Delete()
        {
            // Base deletion runs first. Then each action item whose target type and target ID
            // match this reader is marked for deletion and added to this reader's container.
            base.Delete();
            string where = "TargetType = ? and TargetID = ?";
            object[] findActionItemValues = new object[] { ClassType.ToString(), ObjectID };
            using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), where, findActionItemValues) as IDataServiceCollection)
            {
                // A null result leaves nothing to mark.
                if (collection != null)
                {
                    foreach (IDataServiceObject item in collection)
                    {
                        item.MarkForDeletion = true;
                        Container.Add(item);
                    }
                }
            }
        }

        public bool CauseListManagedByDevice
        {
            get
            {
                return false;
            }
        }

        // Only the list ID "PinRequiredStatus", matched case-sensitively, has a default: the
        // integer value of ReaderPinRequirement.NotRequired as a string. Every other ID, null
        // included, yields an empty string.
        public string GetDefaultCauseListValue(string listId)
        {
            string defaultValue = "";
            if (listId == "PinRequiredStatus")
            {
                defaultValue = ((int)ReaderPinRequirement.NotRequired).ToString();
            }
            return defaultValue;
        }

        /// <summary>
        /// Indicates whether the current object is a device command or not.
        /// </summary>
        public bool CanDirectExecute
        {
            get { return false; }
        }

        /// <summary>
        /// Checks that the card formats issued by all readers of the target controller,
        /// including this one, do not exceed the number an APC can store.
        /// </summary>
        public bool VerifyTotalCardFormatsForApc()
        {
            // Holds distinct card format IDs; each Add is preceded by a Contains check, so Count
            // is the number of distinct formats.
            List<int> cardFormatIDLists = new List<int>();

            // A reader without an ApcController fails the check outright.
            ApcController targetController = this.Controller as ApcController;
            if (targetController == null)
            {
                return false;
            }

            // While the controller is new, readers come from the in-memory object graph instead of
            // the data server: the controller's container, its main and add-on boards, their
            // readers and their reader/format pairs, skipping anything marked for deletion.
            if (targetController.State == ObjectState.New)
            {
                foreach (IDataServiceObject child in targetController.Container)
                {
                    if (child.MarkForDeletion)
                    {
                        continue;
                    }
                   
                    if (child is ApcMainBoard || child is ApcAddOnBoard)
                    {
                        foreach(IDataServiceObject readerObject in child.Container)
                        {
                            if (readerObject.MarkForDeletion == true)
                            {
                                continue;
                            }

                            // Readers that are not IApcReader are skipped, and this reader is
                            // excluded by name here; its own pairs are added at the end from its
                            // container.
                            if (!(readerObject is IApcReader) || string.Compare(((readerObject as IApcReader)).Name, this.Name) == 0)
                            {
                                continue;
                            }

                            foreach (IDataServiceObject readerFormatpair in readerObject.Container)
                            {
                                if (readerFormatpair.MarkForDeletion == true)
                                {
                                    continue;
                                }

                                IReaderFormatPair readerFormat = readerFormatpair as IReaderFormatPair;
                                if (readerFormat != null && cardFormatIDLists.Contains(readerFormat.CardFormatID) == false)
                                {
                                    cardFormatIDLists.Add(readerFormat.CardFormatID);
                                }
                            }                           
                        }
                    }
                }
            }
            else
            {
                // For a controller that is not new, the data server supplies all readers with this
                // controller's ID, and each reader's pairs are loaded by a separate ReaderID
                // query.
                string where = string.Format(CultureInfo.InvariantCulture, "ControllerID=?");
                object[] parameterValues = new object[] { targetController.ObjectID };
                using (IDataServiceCollection collections = ClientServerConnection.Instance.FindCollection(typeof(ApcReader), where, parameterValues, null) as IDataServiceCollection)
                {
                    if (collections != null)
                    {
                        // Container loading is turned off because the loop uses only each reader's
                        // ObjectID and fetches the pairs itself.
                        collections.LoadContainerOnEnumeration = false;
                        foreach (ApcReader reader in collections)
                        {
                            // In this branch this reader is excluded by ObjectID rather than by
                            // name; its pending container pairs are counted below instead of its
                            // stored ones.
                            if (reader.ObjectID == this.ObjectID)
                            {
                                continue;
                            }

                            object[] readerFormatpairParameter = { reader.ObjectID };
                            using (IDataServiceCollection readerFormatPairs = ClientServerConnection.Instance.FindCollection(typeof(ReaderFormatPair), "ReaderID=?", readerFormatpairParameter) as IDataServiceCollection)
                            {
                                if(readerFormatPairs != null)
                                {
                                    foreach (ReaderFormatPair readerFormatpair in readerFormatPairs)
                                    {
                                        if (cardFormatIDLists.Contains(readerFormatpair.CardFormatID) == false)
                                        {
                                            cardFormatIDLists.Add(readerFormatpair.CardFormatID);
                                        }
                                    }
                                }
                            }

                            // Returns false early once the stored formats of other readers already
                            // exceed the limit, before this reader's own formats are added.
                            if (cardFormatIDLists.Count > MAX_CARD_FORMATS_FOR_APC)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            // Adds this reader's own non-deleted pairs from its container, so pending edits count
            // in both branches.
            foreach (IDataServiceObject child in this.Container)
            {
                IReaderFormatPair readerFormat = child as IReaderFormatPair;
                if (readerFormat != null && child.MarkForDeletion == false && cardFormatIDLists.Contains(readerFormat.CardFormatID) == false)
                {
                    cardFormatIDLists.Add(readerFormat.CardFormatID);
                }
            }

            // Example: other readers use formats 1 to 6 and this reader adds 6, 7 and 8, giving 8
            // distinct IDs and true; adding format 9 as well makes 9 and returns false.
            if (cardFormatIDLists.Count > MAX_CARD_FORMATS_FOR_APC)
            {
                return false;
            }

            return true;
        }
	}
}
