/*
 * Models a PIM485 reader on an iStar controller as a configurable object whose values live in the
 * base class's keyed property store, which this class reads and writes through its indexer. Each
 * property getter looks up its key and falls back to a fixed value when nothing is stored, so
 * reads never return null. Each setter writes its key, and enum setters store the int form to
 * match the Int32 columns. The PIM status flags, together with the inherited tamper and
 * communication status, feed the computed MonitorState, which picks one state by a fixed priority.
 * Two ObjectKey properties wrap integer TimeSpec IDs for the configuration client.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using System.Data;

    /// <summary>
    /// iStar PIM485 Reader
    /// </summary>
    [CLSCompliant(false)]
    [LookUpID(typeof(LanneDex.CrossFire.Common.Objects.Partition), @"PartitionKey", @"PartitionID", @"ObjectID", @"Name"), LookUpID("ControllerObjectKey", @"ControllerID", @"ControllerClassType", @"ObjectID", @"Name", false, new[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" })]
    [ObjectKeyTagProperties(new[] { @"ControllerClassType", @"Template", @"MaintenanceMode" })]
    [ClassDescription(typeof (iStarPIM485Reader), "iStarPIM485ReaderDescription"), 
    UserSelectable(UserSelectableParams.Default, MinimumSupportedVersion = @"2.1.0.0"),
    ConfigurableClass(UseQNameInChildTables = true), 
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", @"ObjectID,ClassType", @"BoardID,BoardClassType", 26, ChildOrder = 1),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", @"ObjectID,ClassType", @"BoardID,BoardClassType", 27, ChildOrder = 2),
    ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair", @"ObjectID", @"ReaderID", 28, ChildOrder = 3)]
    public class iStarPIM485Reader : iStarReader, IiStarPIM485Reader
    {
        #region Properties

        /// <summary>
        /// Gets or sets PIMLowBattery
        /// </summary>
        [PersistentProperty(@"PIMLowBattery", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false), NoAuditDetail(NoAuditDetailAttributeOptions.All), UserSelectable(UserSelectableParams.ReadOnly), ToolTipText(typeof(iStarPIM485Reader), "iStarPIM485ReaderPIMLowBatteryStatusToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool PIMLowBattery
        {
            get
            {
                // The indexer returns object, and the value is null when nothing has been stored
                // yet for this key.
                object obj = this["PIMLowBattery"];
                // A missing value reads as false rather than failing, so a freshly created reader
                // shows no low-battery condition; a stored value that is not a boxed bool would
                // make this cast throw.
                return (obj != null ? (bool) obj : false);
            }
            set
            {
                this["PIMLowBattery"] = value;
            }
        }

        /// <summary>
        /// Gets or sets PIMMotorStall
        /// </summary>
        [PersistentProperty(@"PIMMotorStall", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false), NoAuditDetail(NoAuditDetailAttributeOptions.All), UserSelectable(UserSelectableParams.ReadOnly), ToolTipText(typeof(iStarPIM485Reader), "iStarPIM485ReaderPIMMotorStallStatusToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool PIMMotorStall
        {
            get
            {
                // Same pattern as PIMLowBattery: a null store entry reads as false, and any
                // non-null value must be a boxed bool or the cast throws.
                object obj = this["PIMMotorStall"];
                return (obj != null ? (bool) obj : false);
            }
            set
            {
                // Writing this flag changes what MonitorState returns, since MonitorState checks
                // PIMMotorStall.
                this["PIMMotorStall"] = value;
            }
        }

        /// <summary>
        /// Gets or sets PIMTamper
        /// </summary>
        [PersistentProperty(@"PIMTamper", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false), NoAuditDetail(NoAuditDetailAttributeOptions.All), UserSelectable(UserSelectableParams.ReadOnly), ToolTipText(typeof(iStarPIM485Reader), "iStarPIM485ReaderPIMTamperStatusToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool PIMTamper
        {
            get
            {
                // Null means no tamper value has been stored yet, and it is reported as false.
                object obj = this["PIMTamper"];
                return (obj != null ? (bool) obj : false);
            }
            set
            {
                // PIMTamper ranks above every other PIM flag in MonitorState, so setting it true
                // hides push-button, lock-override, motor-stall and low-battery states.
                this["PIMTamper"] = value;
            }
        }

        /// <summary>
        /// Gets or sets PIMManualLockOverride
        /// </summary>
        [PersistentProperty(@"PIMManualLockOverride", System.Data.DbType.Boolean, IsIndex = false, DefaultValue = false), NoAuditDetail(NoAuditDetailAttributeOptions.All), UserSelectable(UserSelectableParams.ReadOnly), ToolTipText(typeof(iStarPIM485Reader), "iStarPIM485ReaderPIMManualLockOverrideToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool PIMManualLockOverride
        {
            get
            {
                // This column is declared without Nullable = true, unlike the first three PIM
                // flags, but the getter still guards against a null store entry.
                object obj = this["PIMManualLockOverride"];
                return (obj != null ? (bool) obj : false);
            }
            set
            {
                // In MonitorState this flag ranks below PIMPushButton and above PIMMotorStall.
                this["PIMManualLockOverride"] = value;
            }
        }

        /// <summary>
        /// Gets or sets PIMPushButton
        /// </summary>
        [PersistentProperty(@"PIMPushButton", System.Data.DbType.Boolean, IsIndex = false, DefaultValue = false), NoAuditDetail(NoAuditDetailAttributeOptions.All), UserSelectable(UserSelectableParams.ReadOnly), ToolTipText(typeof(iStarPIM485Reader), "iStarPIM485ReaderPIMPushButtonToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool PIMPushButton
        {
            get
            {
                // Also declared without Nullable = true; a null read is still mapped to false.
                object obj = this["PIMPushButton"];
                return (obj != null ? (bool) obj : false);
            }
            set
            {
                // A true value here makes MonitorState report PushButton unless comm failure,
                // reader tamper or PIM tamper is also set.
                this["PIMPushButton"] = value;
            }
        }

        /// <summary>
        /// Determines the CardNumsViaKP implementation 
        /// </summary>
        [PersistentProperty(@"CardNumsViaKP", DbType.Boolean, Nullable = true, DefaultValue = false), UserSelectable(UserSelectableParams.Editable), ToolTipText(typeof(iStarPIM485Reader), "CC8xReaderCardNumsViaKPToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public override bool CardNumsViaKP
        {
            get
            {
                // The base indexer is named explicitly here, but it is the same keyed store the
                // PIM flags use through this.
                object It = base["CardNumsViaKP"];
                if (It != null)
                {
                    return (bool) It;
                }
                // An unset value reads as false, the same as the column's DefaultValue.
                return false;
            }
            set
            {
                // Stored as a bool, matching the Boolean column type declared for this property.
                base["CardNumsViaKP"] = value;
            }
        }

        /// <summary>
        /// Determines whether the duress code is enabled or not
        /// </summary>
        [PersistentProperty(@"DuressCodeUsed", DbType.Boolean, Nullable = true, DefaultValue = false), UserSelectable(UserSelectableParams.Editable), ToolTipText(typeof(iStarPIM485Reader), "ReaderDuressCodeUsedToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public override bool DuressCodeUsed
        {
            get
            {
                // Returns the stored bool when present.
                object It = base["DuressCodeUsed"];
                if (It != null)
                {
                    return (bool) It;
                }
                // An unset duress setting reads as false, so duress handling counts as off until
                // it is saved true.
                return false;
            }
            set
            {
                base["DuressCodeUsed"] = value;
            }
        }

        /// <summary>
        /// Keypad Command Allow Status
        /// </summary>
        [PersistentProperty(@"KeypadCommandAllowStatus", DbType.Int32, Nullable = true), UserSelectable(UserSelectableParams.Editable), NoAuditDetail(NoAuditDetailAttributeOptions.All), ToolTipText(typeof(iStarPIM485Reader), "ReaderKPCommandAllowStatusToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override ReaderKeypadCommandAllowStatus KeypadCommandAllowStatus
        {
            get
            {
                // The store holds this enum as an int, because the setter below converts before
                // writing.
                object It = base["KeypadCommandAllowStatus"];
                if (It != null)
                {
                    // Unboxes the stored int straight to the enum type.
                    return (ReaderKeypadCommandAllowStatus) It;
                }
                // With no stored value the status reads as None; the persistent property declares
                // no DefaultValue.
                return ReaderKeypadCommandAllowStatus.None;
            }
            set
            {
                // Converting to int keeps the stored value in line with the Int32 column.
                base["KeypadCommandAllowStatus"] = (int) value;
            }
        }

        /// <summary>
        /// Keypad Command Selection
        /// </summary>
        [PersistentProperty(@"KeypadCommandSelection", DbType.Int32, Nullable = false, DefaultValue = 0), UserSelectable(UserSelectableParams.Editable), ToolTipText(typeof(iStarPIM485Reader), "ReaderKPCommandSelectionToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override ReaderKeypadCommandSelection KeypadCommandSelection
        {
            get
            {
                // The column is declared non-nullable with default 0, but an unsaved object can
                // still have no entry, which this null check covers.
                object It = base["KeypadCommandSelection"];
                if (It != null)
                {
                    return (ReaderKeypadCommandSelection) It;
                }
                // Falls back to None when the store has no value.
                return ReaderKeypadCommandSelection.None;
            }
            set
            {
                // Stored as int, like the other enum-backed properties in this class.
                base["KeypadCommandSelection"] = (int) value;
            }
        }

        /// <summary>
        /// Indicates the value whether the reader required pin
        /// or badge or pin and badge for arming or disarming alarms
        /// </summary>
        [PersistentProperty(@"PinRequiredStatus", DbType.Int32, Nullable = true), UserSelectable(UserSelectableParams.ReadOnly), NoAuditDetail(NoAuditDetailAttributeOptions.All), ToolTipText(typeof(iStarPIM485Reader), "CC8xReaderPinRequiredStatusToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override ReaderPinRequirement PinRequiredStatus
        {
            get
            {
                // This property is exposed read-only to users, yet it keeps a setter so the value
                // can be written through code.
                object It = base["PinRequiredStatus"];
                if (It != null)
                {
                    return (ReaderPinRequirement)It;
                }
                // An absent value maps to None.
                return ReaderPinRequirement.None;
            }
            set
            {
                base["PinRequiredStatus"] = (int) value;
            }
        }

        /// <summary>
        /// Indicates the value whether the reader required pin
        /// or badge or pin and badge for arming or disarming alarms
        /// </summary>
        [PersistentProperty(@"PinRequirement", DbType.Int32, Nullable = true, DefaultValue = 1), UserSelectable(UserSelectableParams.Editable), ToolTipText(typeof(iStarPIM485Reader), "CC8xReaderPinRequirementToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override ReaderPinRequirement PinRequirement
        {
            get
            {
                // The column default is 1, but a null read here returns None rather than the enum
                // member with that value.
                object It = base["PinRequirement"];
                if (It != null)
                {
                    return (ReaderPinRequirement) It;
                }
                return ReaderPinRequirement.None;
            }
            set
            {
                // Writes the int form of the chosen requirement.
                base["PinRequirement"] = (int) value;
            }
        }

        /// <summary>
        /// KP Command Schedule Key, used by configuration client
        /// </summary>
        [UserSelectable(UserSelectableParams.Editable), UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl"), ToolTipText(typeof(iStarPIM485Reader), "KPCommandScheduleID"), NoAuditDetail(NoAuditDetailAttributeOptions.All)]
        public override ObjectKey KPCommandScheduleKey
        {
            get
            {
                // A new object, or a stored ID below zero, has no usable schedule, so a key to the
                // TimeSpec with ID 2 is returned instead. For example, ID -1 gives TimeSpec 2,
                // while ID 7 on a saved object gives TimeSpec 7.
                if (base.State == ObjectState.New || KPCommandScheduleID < 0)
                {
                    // The ID 2 here is a fixed fallback, not a value read from this object.
                    return new ObjectKey(typeof (TimeSpec), 2);
                }
                return new ObjectKey(typeof (TimeSpec), KPCommandScheduleID);
            }
            set
            {
                // Only the first element of the key's Values is used, and it is cast to int, so
                // the key must carry the integer TimeSpec ID first; a key without values would
                // fail on the index.
                KPCommandScheduleID = (int) (value.Values)[0];
            }
        }

        /// <summary>
        /// Gets or sets PIN TimeSpec Key, used by configuration client
        /// </summary>
        [UserSelectable(UserSelectableParams.Editable), UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DynamicSelectionControl"), NoAuditDetail(NoAuditDetailAttributeOptions.All), ToolTipText(typeof(iStarPIM485Reader), "PINTimeSpecKeyTipText")]
        public ObjectKey PINTimeSpecKey
        {
            get
            {
                // Unlike KPCommandScheduleKey, there is no fallback here: the key is built
                // straight from PINTimeSpecID, whatever its state or sign.
                return new ObjectKey(typeof (TimeSpec), PINTimeSpecID);
            }
            set
            {
                // Takes the first key value as the TimeSpec ID, with the same demands on the key's
                // layout as KPCommandScheduleKey.
                PINTimeSpecID = (int) (value.Values)[0];
            }
        }

        /// <summary>
        /// Reader Direction, 0 entry,1 exit and 2 both
        /// </summary>
        [PersistentProperty(@"ReaderDirection", DbType.Int32, Nullable = true, DefaultValue = 1), UserSelectable(UserSelectableParams.Editable), ToolTipText(typeof(Reader), "ReaderReaderDirectionToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public ReaderDirectionValue ReaderDirection
        {
            get
            {
                // Read from the base store, where the setter keeps the int form of the direction.
                object It = base["ReaderDirection"];
                if (It != null)
                {
                    return (ReaderDirectionValue) It;
                }
                // A missing value reads as Exit.
                return ReaderDirectionValue.Exit;
            }
            set
            {
                // Stored as int to match the Int32 column.
                base["ReaderDirection"] = (int) value;
            }
        }

        /// <summary>
        /// Type of reader
        /// </summary>
        [PersistentProperty(@"ReaderType", DbType.Int32, Nullable = true, DefaultValue = 4), UserSelectable(UserSelectableParams.ReadOnly), ToolTipText(typeof(CC8xReader), "CC8xReaderReaderTypeToolTipText"),
        UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override ReaderTypes ReaderType
        {
            get
            {
                // This property is read-only for users; the column default is 4.
                object It = base["ReaderType"];
                if (It != null)
                {
                    return (ReaderTypes) It;
                }
                // With no stored value the type reads as None rather than the column default.
                return ReaderTypes.None;
            }
            set
            {
                base["ReaderType"] = (int) value;
            }
        }

        /// <summary>
        /// Gets reader's current online status. Reader's TamperStatus, CommunicationOkStatus and the PIM status properties 
        /// are considered in determining the state of the reader. 
        /// </summary>
        [PropertyCacheEnabled(@"TamperStatus,CommunicationOkStatus,PIMTamper,PIMLowBattery, PIMPushButton, PIMManualLockOverride, PIMMotorStall"), UserSelectable(UserSelectableParams.ReadOnly), NoAuditDetail(NoAuditDetailAttributeOptions.All), ToolTipText(typeof(iStarReader), "ReaderMonitorStateToolTipText"), MonitorState, UserInterfaceProperty(ControlType = @"LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public override ReaderMonitorState MonitorState
        {
            get
            {
                // Checks run in a fixed priority order, and the first true condition decides the
                // state. A communication failure outranks every other flag.
                if (CommunicationOkStatus == ReaderCommStatusType.CommFail)
                {
                    return ReaderMonitorState.CommFail;
                }
                else if (TamperStatus)
                {
                    // Reader tamper comes next, ahead of all PIM-specific conditions.
                    return ReaderMonitorState.Tampered;
                }
                else if (PIMTamper)
                {
                    // The PIM flags are tested in the order tamper, push button, manual lock
                    // override, motor stall, low battery. With comms OK and no reader tamper,
                    // PIMPushButton true and PIMLowBattery true, the result is PushButton.
                    return ReaderMonitorState.PIMTamper;
                }
                else if (PIMPushButton)
                {
                    return ReaderMonitorState.PushButton;
                }
                else if (PIMManualLockOverride)
                {
                    return ReaderMonitorState.ManualLockOverride;    
                }
                else if (PIMMotorStall)
                {
                    return ReaderMonitorState.MotorStall;
                }
                else if (PIMLowBattery)
                {
                    // Low battery has the lowest priority of the PIM flags, so it shows only when
                    // every other flag is clear.
                    return ReaderMonitorState.LowBattery;
                }
                else if (CommunicationOkStatus == ReaderCommStatusType.Unknown)
                {
                    // An unknown communication status is reported only when no tamper or PIM flag
                    // is set; any flag that is set outranks it.
                    return ReaderMonitorState.Unknown;
                }
                // Reached only when communication is neither failed nor unknown and every flag is
                // false.
                return ReaderMonitorState.Normal;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method, makes the container clean for maintenance mode view
        /// </summary>
        public void CleanContainerforMaintenanceModeView()
        {
            // No implementation required
        }

        #endregion
    }
}
