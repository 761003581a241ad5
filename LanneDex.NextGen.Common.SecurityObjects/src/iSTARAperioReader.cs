/*
 * Represents an iSTAR Aperio reader as a persisted data-service object whose typed properties read
 * and write an indexer-backed property bag, with a fixed default substituted whenever the stored
 * value is null. MonitorState is derived from the low-battery flag, the communication status and
 * the tamper status, in that order of precedence. Validate checks the reader license count, the
 * device ID format, the operator's right to create iStarAperioDoor objects and the reader name
 * length, then defers to the base validation. After a save, PostSave creates or finds the
 * iStarAperioDoor whose in-reader is this reader, wires its door-switch and READER_TO_EXIT inputs,
 * and gives unowned DIE/REX-type inputs to that door. Deleting the reader also marks the first
 * iStarAperioDoor found in its container for deletion.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;

    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    
    /// <inheritdoc cref="iSTARAperioReader" />
    [ConfigurableClass(UseQNameInChildTables = true)]
    [Guid("195879E4-522F-4BAF-A033-4777F9E88A8F")]
    [ObjectKeyTagProperties("ControllerClassType", "Template", "MaintenanceMode")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID("ControllerObjectKey", "ControllerID", "ControllerClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarController" })]
    [LookUpID(typeof(TimeSpec), "KPCommandScheduleKey", "KPCommandScheduleID", "ObjectID", "Name", IsExportable = false, IsUserSelectable = false)]
    [LookUpID("BoardObjectKey", "BoardID", "BoardClassType", "ObjectID", "Name", false, new string[] { "LanneDex.NextGen.Common.SecurityObjects.iStarAperioHubBoard" })]    
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarInput", "ObjectID,ClassType", "BoardID,BoardClassType", 26, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Output", "ObjectID,ClassType", "BoardID,BoardClassType", 27, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.ReaderFormatPair", "ObjectID", "ReaderID", 28, ChildOrder = 3)]
    [ShowAssociation(typeof(iStarAperioDoor), "InReaderID", "ObjectID")]
    [ShowAssociation(typeof(iStarAperioDoor), "OutReaderID", "ObjectID")]
    [MonitorLookUpId(typeof(iStarAperioDoor), "InReaderID", "ObjectID")]
    [MonitorLookUpId(typeof(iStarAperioDoor), "OutReaderID", "ObjectID")]
    [MonitorLookUpId(typeof(Elevator), "ReaderID", "ObjectID")]
    [ClassDescription(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderDescription")]
    [UserSelectable(UserSelectableParams.Creatable, MinimumSupportedVersion = "2.3.0.0")]
    [System.CLSCompliant(false)]
    public class iSTARAperioReader : iStarReader, IiSTARAperioReader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="iSTARAperioReader" /> class.
        /// </summary>
        public iSTARAperioReader()
        {
        }

        /// <inheritdoc cref="IReader" />
        [PersistentProperty("AperioLowBattery", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ShowOnDetails)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderLowBatteryToolTipText")]
        [NoAuditDetail]
        public virtual bool AperioLowBattery
        {
            get
            {
                // A null from the bag means nothing has been stored yet, so the flag reads as
                // false until a value is set; the other boolean properties below follow the same
                // rule.
                object value = this["AperioLowBattery"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["AperioLowBattery"] = value;
            }
        }

        /// <inheritdoc cref="IReader" />
        [PersistentProperty("AperioCommFail", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderCommFailToolTipText")]
        [NoAuditDetail]
        public virtual bool AperioCommFail
        {
            get
            {
                // MonitorState does not read this flag; it uses the inherited
                // CommunicationOkStatus instead, so setting AperioCommFail alone does not change
                // the monitor state.
                object value = this["AperioCommFail"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["AperioCommFail"] = value;
            }
        }

        /// <inheritdoc cref="IReader" />
        [PersistentProperty("AperioTamper", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderTamperTipText")]
        [NoAuditDetail]
        public virtual bool AperioTamper
        {
            get
            {
                // As with AperioCommFail, MonitorState ignores this flag and checks the inherited
                // TamperStatus instead.
                object value = this["AperioTamper"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["AperioTamper"] = value;
            }
        }

        /// <inheritdoc cref="IReader" />
        [PersistentProperty("MACAddress", DbType.String, Size = 50, IsIndex = false, Nullable = true)]
        [UserSelectable(UserSelectableParams.ShowOnDetails)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderDeviceIDToolTipText")]
        public virtual new string DeviceID
        {
            get
            {
                // An unset device ID reads as an empty string rather than null; Enabled treats
                // that as missing, and it fails the pattern in ValidateDeviceID.
                object value = this["DeviceID"];
                return value == null ? string.Empty : (string)value;
            }

            set
            {
                // Any value is stored here, including an empty or badly formed one; the format is
                // checked only by ValidateDeviceID during Validate.
                this["DeviceID"] = value;
            }
        }
        
        /// <inheritdoc cref="IReader" />
        [PersistentProperty("AperioKeyCylinderOverride", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ShowOnDetails)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderKeyCylinderOverrideToolTipText")]
        [NoAuditDetail]
        public virtual bool AperioKeyCylinderOverride
        {
            get
            {
                // Unset reads as false; CopyTo carries this flag over to an iSTARAperioReader
                // copy.
                object value = this["AperioKeyCylinderOverride"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["AperioKeyCylinderOverride"] = value;
            }
        }

        /// <inheritdoc cref="IReader" />
        [PersistentProperty("AperioLockStateLocked", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ShowOnDetails)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderLockStateLockedToolTipText")]
        [NoAuditDetail]
        public virtual bool AperioLockStateLocked
        {
            get
            {
                // The locked, secured and jammed flags are stored independently; nothing in this
                // class keeps them mutually exclusive.
                object value = this["AperioLockStateLocked"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["AperioLockStateLocked"] = value;
            }
        }

        /// <inheritdoc cref="IReader" />
        [PersistentProperty("AperioLockStateSecured", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderLockStateSecuredToolTipText")]
        [NoAuditDetail]
        public virtual bool AperioLockStateSecured
        {
            get
            {
                object value = this["AperioLockStateSecured"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["AperioLockStateSecured"] = value;
            }
        }

        /// <inheritdoc cref="IReader" />
        [PersistentProperty("AperioLockStateJammed", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ShowOnDetails)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iSTARAperioReader), "iSTARSwitchAperioReaderLockStateJammedToolTipText")]
        [NoAuditDetail]
        public virtual bool AperioLockStateJammed
        {
            get
            {
                object value = this["AperioLockStateJammed"];
                return value == null ? false : (bool)value;
            }

            set
            {
                this["AperioLockStateJammed"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the reader's LED Control status.
        /// </summary>
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("LEDControl", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderLEDControlToolTipText")]
        [Configurable(ConfigurableParams.ValidateModulePresent)]
        public override iStarEdgeControllerOnboardReaderLEDControl LEDControl
        {
            get
            {
                object value = this["LEDControl"];
                // The setter stores the enum as an int, and this getter casts it back; with
                // nothing stored the LED control reads as LEDControlForceOff.
                return value == null ? iStarEdgeControllerOnboardReaderLEDControl.LEDControlForceOff : (iStarEdgeControllerOnboardReaderLEDControl)value;
            }

            set
            {
                this["LEDControl"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets if the reader is KP command controllable.
        /// </summary>
        [UserSelectable(UserSelectableParams.Reportable)]
        [PersistentProperty("KPCommandAllowed", DbType.Boolean, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(Reader), "ReaderKPCommandAllowedToolTipText")]
        [Configurable(ConfigurableParams.ValidateModulePresent)]
        public override bool KPCommandAllowed
        {
            get
            {
                object value = this["KPCommandAllowed"];
                // Unset reads as false, so KPCommandAllowed stays false until something assigns
                // it.
                return value == null ? false : (bool)value;
            }

            set
            {
                this["KPCommandAllowed"] = value;
            }
        }

        /// <summary>
        /// Gets or sets keypad command schedule id.
        /// </summary>
        [UserSelectable(UserSelectableParams.Reportable)]
        [PersistentProperty("KPCommandScheduleID", DbType.Int32, IsIndex = false, Nullable = true)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(Reader), "ReaderKPCommandScheduleIDToolTipText")]
        [Configurable(ConfigurableParams.ValidateModulePresent)]
        public override int KPCommandScheduleID
        {
            get
            {
                object value = this["KPCommandScheduleID"];
                // int.MinValue stands in for "no schedule stored"; the range validation attribute
                // admits it, so callers comparing IDs must allow for it.
                return value == null ? int.MinValue : (int)value;
            }

            set
            {
                this["KPCommandScheduleID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets if the reader keypad's status (enable, disable) can be controlled.
        /// </summary>
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("KeyPadStatus", DbType.Boolean, IsIndex = false, DefaultValue = false, Nullable = true)]
        [ToolTipText(typeof(Reader), "ReaderKeypadStatusToolTipText")]
        [NoAuditDetail]
        [Configurable(ConfigurableParams.ValidateModulePresent)]        
        public override bool KeypadStatus
        {
            get
            {
                object value = this["KeypadStatus"];
                // Unset reads as false, matching the DefaultValue declared on the persistent
                // property.
                return value == null ? false : (bool)value;
            }

            set
            {
                this["KeypadStatus"] = value;
            }
        }

        /// <summary>
        /// Gets or sets if the keypad can accept 
        /// changes to the keypad status (enable/disable).
        /// </summary>
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("KeypadCommandAllowStatus", DbType.Int32, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(Reader), "ReaderKPCommandAllowStatusToolTipText")]
        [NoAuditDetail]
        [Configurable(ConfigurableParams.ValidateModulePresent)]
        public override ReaderKeypadCommandAllowStatus KeypadCommandAllowStatus
        {
            get
            {
                object value = this["KeypadCommandAllowStatus"];
                // With nothing stored, the allow status reads as AlwaysAllow; the setter stores
                // the enum as an int.
                return value == null ? ReaderKeypadCommandAllowStatus.AlwaysAllow : (ReaderKeypadCommandAllowStatus)value;
            }

            set
            {
                this["KeypadCommandAllowStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the current keypad command to execute.
        /// </summary>
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("KeypadCommandSelection", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = 0)]
        [ToolTipText(typeof(Reader), "ReaderKPCommandSelectionToolTipText")]
        [Configurable(ConfigurableParams.ValidateModulePresent)]
        public override ReaderKeypadCommandSelection KeypadCommandSelection
        {
            get
            {
                object value = this["KeypadCommandSelection"];
                // With nothing stored the selection reads as Click_lock_reader; values are stored
                // as int by the setter and cast back here.
                return value == null ? ReaderKeypadCommandSelection.Click_lock_reader : (ReaderKeypadCommandSelection)value;
            }

            set
            {
                this["KeypadCommandSelection"] = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the slot index of the Aperio hub device which the reader is connected to. 
        /// </summary>
        [UserSelectable(UserSelectableParams.Reportable)]
        [PersistentProperty("KPSlotIndex", DbType.Int16, IsIndex = false, Nullable = true)]
        [ControlIntegerRangeValidation(short.MinValue, short.MaxValue)]
        [ToolTipText(typeof(Reader), "ReaderKPSlotIndexToolTipText")]
        [Configurable(ConfigurableParams.ValidateModulePresent)]
        public virtual short KPSlotIndex
        {
            get
            {
                object value = this["KPSlotIndex"];
                // short.MinValue is returned when no slot index is stored, so an unset slot is
                // distinguishable from slot 0.
                return value == null ? short.MinValue : (short)value;
            }

            set
            {
                this["KPSlotIndex"] = value;
            }
        }

        /// <inheritdoc />
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [PersistentProperty("ReaderDirection", DbType.Int32, IsIndex = false, DefaultValue = 1, Nullable = true)]
        [NoAuditDetail]
        [ToolTipText(typeof(Reader), "ReaderReaderDirectionToolTipText")]
        public override ReaderDirectionValue ReaderDirection
        {
            get
            {
                // Overridden only to attach this class's attributes; the value itself is read and
                // written by the base implementation.
                return base.ReaderDirection;
            }

            set
            {
                base.ReaderDirection = value;
            }
        }

        /// <inheritdoc />
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        [ToolTipText(typeof(Reader), "ReaderTimeZoneToolTipText")]
        [NoAuditDetail]
        [Configurable(ConfigurableParams.ValidateEditAny)]
        [PersistentProperty("TimeZoneID", DbType.Int32, IsIndex = false, Nullable = true, DefaultValue = 0)]
        public override int TimeZoneID
        {
            get
            {
                // Delegates to the base class; the override exists so the attributes above,
                // including the range validation and ValidateEditAny, apply to this type.
                return base.TimeZoneID;
            }

            set
            {
                base.TimeZoneID = value;
            }
        }

        /// <inheritdoc />
        [PersistentProperty("Enabled", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.Creatable)]
        [ToolTipText(typeof(Reader), "ReaderEnabledToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public override bool Enabled
        {
            get
            {
                // A new object, or an unchanged one with no device ID, always reports disabled
                // whatever is stored. For example, a loaded reader with DeviceID "" reads false
                // even if the stored Enabled is true; once modified, the base value is returned.
                if (this.State == ObjectState.New || (this.State == ObjectState.Unchanged && string.IsNullOrEmpty(this.DeviceID)))
                {
                    return false;
                }

                return base.Enabled;
            }

            set
            {
                // The value is stored regardless of state, so a reader may read back false right
                // after being set true while it is still New.
                base.Enabled = value;
            }
        }

        /// <inheritdoc />
        [UserSelectable(UserSelectableParams.Reportable)]
        [PersistentProperty("BeepOnCardRead", DbType.Boolean, IsIndex = false, DefaultValue = false, Nullable = true)]
        [ToolTipText(typeof(Reader), "ReaderBeepOnCardReadToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public override bool BeepOnCardRead
        {
            get
            {
                // Pure delegation to the base class; overridden so the attributes above describe
                // the property for this type.
                return base.BeepOnCardRead;
            }

            set
            {
                base.BeepOnCardRead = value;
            }
        }

        /// <inheritdoc />
        [PropertyCacheEnabled("TamperStatus,CommunicationOkStatus,AperioLowBattery ")]
        [MonitorState]
        [UserSelectable(UserSelectableParams.ShowOnDetails)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarReader), "ReaderMonitorStateToolTipText")]
        [NoAuditDetail]
        public override ReaderMonitorState MonitorState
        {
            get
            {
                // Low battery outranks every other condition. For example, a reader with
                // AperioLowBattery true and CommunicationOkStatus CommFail reports LowBattery, not
                // CommFail.
                if (this.AperioLowBattery)
                {
                    return ReaderMonitorState.LowBattery;
                }
                else
                {
                    // Communication failure is checked before tamper, so a tampered reader that
                    // has also lost communication reports CommFail.
                    if (this.CommunicationOkStatus == ReaderCommStatusType.CommFail)
                    {
                        return ReaderMonitorState.CommFail;
                    }

                    if (this.TamperStatus)
                    {
                        return ReaderMonitorState.Tampered;
                    }

                    // Normal is returned only when no earlier condition matched and communication
                    // status is explicitly Normal.
                    if (this.CommunicationOkStatus == ReaderCommStatusType.Normal)
                    {
                        return ReaderMonitorState.Normal;
                    }
                }

                // Any other communication status, with no low battery or tamper, falls through to
                // Unknown.
                return ReaderMonitorState.Unknown;
            }
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // The reader displays as its Name alone, without type or key.
            return this.Name;
        }

        /// <inheritdoc/>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The base class copies its own properties first; the Aperio-specific flags are
            // layered on afterwards.
            base.CopyTo(newObject);

            // The seven Aperio status flags are copied only when the target is itself an
            // iSTARAperioReader; any other target gets just the base copy.
            if (newObject is iSTARAperioReader)
            {
                iSTARAperioReader aperioReader = newObject as iSTARAperioReader;
                aperioReader.AperioCommFail = this.AperioCommFail;
                aperioReader.AperioKeyCylinderOverride = this.AperioKeyCylinderOverride;
                aperioReader.AperioLockStateJammed = this.AperioLockStateJammed;
                aperioReader.AperioLockStateLocked = this.AperioLockStateLocked;
                aperioReader.AperioLockStateSecured = this.AperioLockStateSecured;
                aperioReader.AperioLowBattery = this.AperioLowBattery;
                aperioReader.AperioTamper = this.AperioTamper;
            }
        }

        /// <summary>
        /// Deletes the aperio Reader.
        /// </summary>
        protected override void Delete()
        {
            // The base deletion runs before the linked door is marked, so the door is only flagged
            // after the reader's own delete steps have completed.
            base.Delete();
            // Container is scanned for the door created for this reader in PostSave.
            foreach (var dataServiceObject in this.Container)
            {
                if (dataServiceObject is iStarAperioDoor)
                {
                    dataServiceObject.MarkForDeletion = true;
                    // Only the first iStarAperioDoor found is marked; any later ones in the
                    // container are left untouched.
                    break;
                }
            }
        }

        /// <summary>
        /// Initializes the aperio Reader.
        /// </summary>
        /// <param name="loadContainer"><c>true</c> if to load the container; otherweise, <c>false</c>.</param>
        protected override void Initialize(bool loadContainer)
        {
            // Base initialization runs first so State is set before it is tested below.
            base.Initialize(loadContainer);

            if (this.State == ObjectState.New)
            {
                // Only newly created readers get their ReaderType forced to iStarAperio; loaded
                // readers keep the stored type.
                this.ReaderType = ReaderTypes.iStarAperio;
            }
        }

        /// <inheritdoc />
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // Asks the consent authority service for the "Readers" license item before any other
            // check, so an over-limit license blocks every save of this reader, new or existing.
            var result = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "GetLicenseItem", new object[] { "Readers" });
            // If the service call faults or returns nothing, the license check is skipped and
            // validation continues.
            if (result.Fault == null && result.OperationResult != null)
            {
                var licenseItem = (LicenseItem)result.OperationResult;

                // The limit is reached when the used count is at least the licensed count; for
                // example, UserValue 50 with LicenseValue 50 throws, while 49 of 50 passes.
                if (licenseItem != null && licenseItem.UserValue >= licenseItem.LicenseValue)
                {
                    throw new DataServiceException("OverLicenseLimitofReaders", typeof(iSTARAperioReader))
                    {
                        ReasonCode = DataServiceLayerExceptionCode.ValidationError
                    };
                }
            }

            // New readers get the device ID check only when enabled, and always get the privilege
            // and name checks, since PostSave may create a door named after the reader.
            if (this.State == ObjectState.New)
            {
                if (this.Enabled)
                {
                    this.ValidateDeviceID();
                }

                // Static call: the check depends only on the operator, not on this reader.
                ValidateNewPrivilegeonAperioDoor(currentOperator);
                this.ValidateReaderName();
            }
            else
            {
                // Existing readers re-check the device ID only when it is among the changed
                // properties.
                if (this.ChangedPropertyDictionary.ContainsKey("DeviceID"))
                {
                    this.ValidateDeviceID();
                }

                // The door-creation privilege is needed only when Enabled changed and is now true,
                // since that is when PostSave may create a door.
                if (this.ChangedPropertyDictionary.ContainsKey("Enabled") && this.Enabled)
                {
                    ValidateNewPrivilegeonAperioDoor(currentOperator);
                }
            }

            // Reader-specific checks run before the base validation, so their exceptions are
            // reported first.
            base.Validate(currentOperator);
        }

        private void ValidateReaderName()
        {
            // The reader name budget is 100 minus the length of the DoorText resource; for
            // example, if DoorText is 5 characters long, names of up to 95 characters pass and 96
            // throws.
            if (this.Name.Length > 100 - Properties.Resources.DoorText.Length)
            {
                // The error is raised against iStarAperioDoor and carries the computed maximum
                // length as its argument.
                throw new DataServiceException("AperioDoorNameTooLong", typeof(iStarAperioDoor), new object[] { 100 - Properties.Resources.DoorText.Length })
                {
                    ReasonCode = DataServiceLayerExceptionCode.ValidationError
                };
            }
        }

        private static void ValidateNewPrivilegeonAperioDoor(IDataServiceObject currentOperator)
        {
            // The privilege tested is the right to run the new-object command for the
            // iStarAperioDoor type.
            string commandName = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor";

            // When the current operator is null or not an Operator, no privilege check is made and
            // validation passes.
            var usr = currentOperator as Operator;
            if (usr != null)
            {
                // The check is made in the operator's active partition only.
                if (!usr.CanDoType(commandName, typeof(iStarAperioDoor).FullName, usr.ActivePartition))
                {
                    throw new DataServiceException("CannotCreateiStarAperioDoor", typeof(iSTARAperioReader))
                    {
                        ReasonCode = DataServiceLayerExceptionCode.ValidationError
                    };
                }
            }
        }

        private void ValidateDeviceID()
        {
            // Case-insensitive: the device ID must end in sixteen hexadecimal characters. For
            // example, "0123456789abcdef" passes, while an empty string or "0123-4567" throws.
            if (this.DeviceID == null || !Regex.IsMatch(this.DeviceID, @"[A-F0-9]{16}$", RegexOptions.IgnoreCase))
            {
                throw new DataServiceException("InvalidAperioReaderDeviceID", typeof(iSTARAperioReader))
                {
                    ReasonCode = DataServiceLayerExceptionCode.ValidationError
                };
            }
        }

        /// <inheritdoc />
        protected override void PostSave()
        {
            try
            {
                // When the reader is saved as part of an iStarAperioDoor, the door already exists
                // and owns this reader, so all door handling is skipped.
                if (!(this.Aggregate is iStarAperioDoor))
                {
                    iStarAperioDoor door = null;
                    // A new door is created only for an enabled reader with no Location; otherwise
                    // an existing door is looked up below.
                    if (string.IsNullOrEmpty(this.Location) && this.Enabled)
                    {
                        // The name length is checked again here because the door name is built
                        // from the reader name.
                        this.ValidateReaderName();
                        door = ClientServerConnection.Instance.CreateObject(typeof(iStarAperioDoor)) as iStarAperioDoor;
                        if (door != null)
                        {
                            // Door name and description come from resource format strings with the
                            // reader's Name as the argument.
                            door.Name = string.Format(Properties.Resources.AperioDoorName, this.Name);
                            door.Description = string.Format(Properties.Resources.AperioDoorDescription, this.Name);
                            door.Controller = this.Controller;
                            // Links the door to this reader as its in-reader, which is the same
                            // link the lookup below searches on.
                            door.InReaderObjectKey = this.ObjectKey;
                        }
                    }

                    if (door == null)
                    {
                        // The door is found by InReaderID equal to the first value of this
                        // reader's key; a match that is not an iStarAperioDoor becomes null
                        // through the cast and no door work is done.
                        door = ClientServerConnection.Instance.FindObject(typeof(Door), "InReaderID=?", new object[] { this.ObjectKey.Values[0] }, false) as iStarAperioDoor;
                    }

                    if (door != null)
                    {
                        // Inputs are wired only for a new door or one missing its door switch or
                        // RTE input (ID zero or less), so a fully wired door is left unchanged.
                        if (door.State == ObjectState.New || door.DoorSwitchID<=0 || door.RTEID<=0)
                        {
                            List<iStarInput> inputCollectionToUpdate = new List<iStarInput>();

                            // Container holds this reader's child objects; only iStarInput
                            // children are considered.
                            foreach (DataServiceObject val in Container)
                            {
                                if (val is iStarInput)
                                {
                                    if (val is iStarInput aperioDoorInput)
                                    {
                                        if (aperioDoorInput.InputType == InputTypes.DoorSwitch)
                                        {
                                            // If several DoorSwitch inputs exist, the last one
                                            // scanned wins.
                                            door.DoorSwitchObjectKey = aperioDoorInput.ObjectKey;
                                        }
                                        else if (aperioDoorInput.InputType == InputTypes.READER_TO_EXIT)
                                        {
                                            // Likewise, the last READER_TO_EXIT input scanned
                                            // becomes the door's RTE input.
                                            door.RTEObjectKey = aperioDoorInput.ObjectKey;
                                        }
                                        else if (aperioDoorInput.InputType == InputTypes.DIE ||
                                                 aperioDoorInput.InputType == InputTypes.REX_1 ||
                                                 aperioDoorInput.InputType == InputTypes.REX_2 ||
                                                 aperioDoorInput.InputType == InputTypes.DIE_AND_REX ||
                                                 aperioDoorInput.InputType == InputTypes.DIE_OR_REX)
                                        {
                                            // DIE and REX-type inputs are collected only while
                                            // unowned (OwnerID 0), and Contains stops the same
                                            // input being added twice.
                                            if (aperioDoorInput.OwnerID == 0 && !inputCollectionToUpdate.Contains(aperioDoorInput))
                                            {
                                                inputCollectionToUpdate.Add(aperioDoorInput);
                                            }
                                        }
                                    }
                                }
                            }

                            // The door is persisted before the inputs so its key exists and can be
                            // used as their owner.
                            var result = ClientServerConnection.Instance.PersistObject(door);
                            if (result.Fault == null)
                            {
                                // If the persist faults or does not return an ObjectKey, the
                                // collected inputs are left unowned.
                                if (result.OperationResult is ObjectKey)
                                {
                                    foreach (var i in inputCollectionToUpdate)
                                    {
                                        i.OwnerObjectKey = (ObjectKey)result.OperationResult;
                                        // OwnerID is taken from the first value of the door's new
                                        // key, matching how the door lookup above uses the reader
                                        // key.
                                        i.OwnerID = (int)(((ObjectKey)result.OperationResult).Values)[0];
                                        // The owner class is set to iStarDoor, not
                                        // iStarAperioDoor.
                                        i.OwnerClassType = typeof(iStarDoor);
                                        // Each input is persisted separately; its result is not
                                        // checked, so one failure does not stop the rest.
                                        ClientServerConnection.Instance.PersistObject(i);
                                    }
                                }
                            }
                        }
                    }
                }

                // Base post-save runs last, and only when no exception was thrown above.
                base.PostSave();
            }
            catch (DataServiceException dse)
            {
                // A DataServiceException from the door handling is passed on to the caller, and
                // base.PostSave is not run.
                throw dse;
            }
        }
    }
}
