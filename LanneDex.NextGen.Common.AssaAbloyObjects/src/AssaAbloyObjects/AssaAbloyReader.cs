/*
 * Models one Assa Abloy lock reader as a persisted data service object attached to a
 * DoorServiceRouter. Almost every property reads and writes a named column through the object's
 * indexer and returns a fixed fallback when the column is null, so unset values never surface as
 * null. MonitorState is derived from six of these columns by GetMonitorState, and the two driver
 * property lists tell the driver which columns it fills in and which changes it may skip. On save,
 * Validate copies the controller's identity and partition, aligns the provisioning flag with the
 * power type, and checks each changed setting. Delete first detaches the reader from its door, and
 * audit output swaps stored IDs for display names.
 */
using System;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Security.Principal;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using System.Text.RegularExpressions;

namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    /// <summary>
    /// The reader shows its doors through AssaAbloyDoor.ReaderID matched against this ObjectID, and
    /// its scheduler and mag card fields are looked up by ID with their Name shown.
    /// </summary>
    [ShowAssociation(typeof(AssaAbloyDoor), "ReaderID", "ObjectID")]
    [DefaultSelectionColumns("Name, Description, SerialNumber, Enabled, Confirmed, Online, SyncStatus, FirmwareTampered, BatteryStatus, MonitorState, LastContactTime", SelectedColumnsOnly = true)]
    [Guid("01deb1a1-08cf-4f69-a685-395c395f86ce")]
    [PersistentClass("AssaAbloyReader", false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
    [ClassDescription(typeof(AssaAbloyReader), "AssaAbloyReaderDescription")]
    [LookUpID(typeof(AssaAbloyScheduler), "AssaAbloyScheduler", "SchedulerID", "ObjectID", "Name")]
    [LookUpID(typeof(AssaAbloyMagCardFields), "MagCardFields", "MagCardFieldsID", "ObjectID", "Name")]
    [UserSelectable(UserSelectableParams.Editable)]
    [CacheExempt]
    public class AssaAbloyReader :
        Reader,
        LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable,
        IProcessActionable,
        IActionable,
        IHaveDriverIgnoreChangeProperties,
        IHaveDriverOwnedProperties,
        LanneDex.NextGen.Common.SecurityObjectDefinitions.ICountableLicenseWirelessLocks,
        ICountableLicenseObject
    {
        #region Constants

        /// <summary>
        /// Lower bound of the accepted AwakeTime range. The range is inclusive, so 22 passes while
        /// 21 is rejected by ValidateAwakeTime.
        /// </summary>
        public const int MinAwakeTime = 22;
        /// <summary>
        /// Upper bound of the accepted AwakeTime range. The range is inclusive, so 2550 passes and
        /// 2551 is rejected.
        /// </summary>
        public const int MaxAwakeTime = 2550;
        /// <summary>
        /// Longest Name that ValidateName accepts. A 32-character name passes and a 33-character
        /// name throws.
        /// </summary>
        public const int MaxReaderNameLength = 32;

        /// <summary>
        /// Action name constants, exposed publicly for code outside this class.
        /// </summary>
        public const string ReloadAccessPointConfigurationDataAction = "ReloadAccessPointConfigurationDataAction";
        public const string ReloadAccessPointProvisioningDataAction = "ReloadAccessPointProvisioningDataAction";

        /// <summary>
        /// Assa Abloy license.
        /// </summary>
        public const string LicenseDisplayName = "Assa Abloy Locks";

        public const string DefaultReloadAccessPointValue = "0"; // '0' as this is a value which the DLL accepts as valid

        #endregion

        #region ICountableLicenseObject Members
        /// <summary>
        /// Gets the display name of the license group.
        /// </summary>
        /// <value>The license display name.</value>
        string ICountableLicenseObject.DisplayName
        {
            get
            {
                return LicenseDisplayName;
            }

        }
        /// <summary>
        /// Identifier of the license group this reader is counted under. A new Guid instance is
        /// built from the same literal on every read.
        /// </summary>
        Guid ICountableLicenseObject.LicenseGuid
        {
            get
            {
                return new Guid("0816510D-C23D-4597-9DD5-BAAEE2739693");
            }

        }

        #endregion

        #region DataServiceObject Members

        /// <summary>
        /// Displays the reader by its Name, so lists and logs show the user-given name rather than
        /// the ID.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }


        [ConfigurableAttribute(ConfigurableParams.Immutable)]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderSchedulerToolTipText")]
        [PropertyCacheEnabled("SchedulerID")]
        [NoAuditDetail]
        public ObjectKey AssaAbloyScheduler
        {
            // An unset SchedulerID reads as int.MinValue and is mapped to 0, so the key never
            // carries the sentinel value.
            get
            {
                return new ObjectKey(typeof(AssaAbloyScheduler), new object[] { SchedulerID == int.MinValue ? 0 : SchedulerID });
            }
            // The first key value is unboxed straight to int, so a key whose first value is not an
            // int throws InvalidCastException. A null key throws before the assignment.
            set
            {
                SchedulerID = (int)value.Values[0];
            }
        }

        [ConfigurableAttribute(ConfigurableParams.Immutable)]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl")]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderMagCardFieldsToolTipText")]
        [PropertyCacheEnabled("MagCardFieldsID")]
        [NoAuditDetail]
        public ObjectKey MagCardFields
        {
            get
            {
                // Same mapping as AssaAbloyScheduler: an unset MagCardFieldsID (int.MinValue)
                // becomes 0 in the key.
                return new ObjectKey(typeof(AssaAbloyMagCardFields), new object[] { MagCardFieldsID == int.MinValue ? 0 : MagCardFieldsID });
            }
            set
            {
                MagCardFieldsID = (int)value.Values[0];
            }
        }

        [UserSelectable(UserSelectableParams.ExternalField)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderPinExemptScheduleKeyToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("PinExemptScheduleID")]
        [NoAuditDetail]
        public ObjectKey PinExemptScheduleKey
        {
            // Any ID of 0 or below yields a ScheduleItem key with ID 0, which stands for "no PIN
            // exempt schedule".
            get
            {
                return (PinExemptScheduleID > 0) ?
                    new ObjectKey(typeof(ScheduleItem), PinExemptScheduleID) :
                    new ObjectKey(typeof(ScheduleItem), 0);
            }
            set
            {
                // A null key is written as 0, which the PinExemptScheduleID setter stores as a
                // null column. Clearing this key therefore empties the column rather than storing
                // zero.
                PinExemptScheduleID = (value != null) ? (int)value.Values[0] : 0;
            }
        }

        [ConfigurableAttribute(ConfigurableParams.Immutable)]
        [PropertyCacheEnabled("FirmwareTampered,Online,SyncStatus,BatteryStatus,Enabled,AccessPointType")]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [ToolTipText(typeof(AssaAbloyReader), "ReaderMonitorStateToolTipText")]
        [MonitorState]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail]
        public ReaderMonitorState MonitorState
        {
            // The value is computed on every read and never stored. PropertyCacheEnabled lists the
            // same six inputs so a cached copy can be refreshed when any of them changes.
            get
            {
                return GetMonitorState(FirmwareTampered, Online, SyncStatus, BatteryStatus, Enabled, AccessPointType);
            }
        }

        /// <summary>
        /// This method is in addition to the MonitorState property,
        /// because it enables us to know what the MonitorState would
        /// be for changed (but not as yet committed) values.
        /// </summary>
        /// <param name="firmwareTampered"></param>
        /// <param name="online"></param>
        /// <param name="syncStatus"></param>
        /// <param name="batteryStatus"></param>
        /// <param name="enabled"></param>
        /// <param name="accessPointType"></param>
        /// <returns></returns>
        public ReaderMonitorState GetMonitorState(bool firmwareTampered, bool online, NextGen.Common.AssaAbloyObjects.SyncStatus syncStatus, BatteryStatus batteryStatus, bool enabled, string accessPointType)
        {
            // Precedence is disabled, then tampered, then the battery check, then the online
            // check. A disabled reader is Ignored even when tampered or offline.
            if (enabled == false)
            {
                return ReaderMonitorState.Ignored;
            }

            if (firmwareTampered)
            {
                return ReaderMonitorState.Tampered;
            }
            
            // Accesspoint is battery operated ?
            if (IsBatteriesCheck(accessPointType))
            {
                // Check battery status
                if (batteryStatus == BatteryStatus.Low || batteryStatus == BatteryStatus.VeryLow)
                    return ReaderMonitorState.LowBattery;
                else
                {
                    // battery healthy
                    return ReaderMonitorState.Normal;
                }
            }

            // Reader is powered, so check Online status.

            if (!online)
            {
                return ReaderMonitorState.CommFail;
            }
            
            return ReaderMonitorState.Normal;
        }

        /// <summary>
        /// Names the columns the driver writes itself: status, battery, firmware, contact and
        /// confirmation data. A new array is built on every call, so a caller may change the result
        /// without affecting later calls.
        /// </summary>
        public string[] GetDriverOwnedProperties()
        {
            var driverOwnedProperties = new[]
            {
                "Confirmed",
                "StartDateTime",
                "EndDateTime",
                "LogState",
                "FirmwareVersion",
                "FirmwareTampered",
                "BatteryStatus",
                "BatteryLevel",
                "BatteryPercentage",
                "Online",
                "LastContactTime",
                "SyncStatus"
            };

            return driverOwnedProperties;
        }

        /// <summary>
        /// Holds all twelve driver-owned names plus MonitorState, LastModifiedTime,
        /// LastModifiedByID, Description and DeleteProvisioningDataWhenDisabled. Changes to any of
        /// these are listed as ones the driver may ignore. A fresh array is returned on every call.
        /// </summary>
        public string[] GetDriverIgnoreChangeProperties()
        {
            var driverIgnoreChangeProperties = new[]
            {
                "Confirmed",
                "MonitorState",
                "LastModifiedTime",
                "LastModifiedByID",
                "Description",
                "StartDateTime",
                "EndDateTime",
                "LogState",
                "FirmwareVersion",
                "FirmwareTampered",
                "BatteryStatus",
                "BatteryLevel",
                "BatteryPercentage",
                "Online",
                "LastContactTime",
                "SyncStatus",
                "DeleteProvisioningDataWhenDisabled"
            };

            return driverIgnoreChangeProperties;
        }

        #region E-Out

        [PropertyCacheEnabled("")]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [ConfigurableAttribute(ConfigurableParams.Immutable)]
        [ToolTipText(typeof(AssaAbloyReader), "LocationMetaTagFullNameToolTipText")]
        [NoAuditDetail]
        public string LocationMetaTagFullName
        {
            get
            {
                // Read-only pass-through of the base Location, shown as a monitoring column. The
                // empty PropertyCacheEnabled list means no other property refreshes it.
                return base.Location;
            }
        }

        /// <summary>
        /// Stores name data from AssaAbloyScheduler
        /// Is used in logging, when shown we show the name of the scheduler instead of its id. Scheduler name is then inside this variable
        /// </summary>
        public string SchedulerName { get; set; }
        /// <summary>
        /// Same as above but with magcardfields
        /// </summary>
        public string MagCardFieldsName { get; set; }

        /// <summary>
        /// Same as above but with pinExemptSchedule
        /// </summary>
        public string PinExemptScheduleName { get; set; }

        /// <summary>
        /// Runs in two passes. The first asks LookupNameWithID to convert IDs to names when field
        /// auditing is on. The second swaps numeric old values for the cached scheduler, mag card
        /// fields and PIN exempt schedule names before the base builds the audit record.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            if (enableFieldAudit)
            {
                // Name conversion is limited to "ObjectChanged" messages that carry both change
                // arguments and the set of audited properties.
                if (messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
                {
                    LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
                }
            }

            if (args != null)
            {
                // Value has been resolved so now can be written into XMLAudit designating external object used
                foreach (PropertyChangedEventArgs e in args)
                {
                    // TryParse will fail if old values and new values are something other than numeric and default to 0
                    // So therefore this is the confirmation in order to decipher on putting into the audit with the external objects
                    int oldId;
                    // Only old values that parse as an integer are replaced, so an old value
                    // already turned into a name is left alone. For example, SchedulerID with
                    // OldValue "5" and SchedulerName "Night" ends up with OldValue "Night".
                    if (e.OldValue != null && int.TryParse(e.OldValue.ToString(), out oldId))
                    {
                        // Each replacement needs its cached name to be non-null. Otherwise the
                        // numeric ID stays in the audit.
                        if (e.Property == "SchedulerID" && this.SchedulerName != null)
                        {
                            e.OldValue = this.SchedulerName;
                        }
                        if (e.Property == "MagCardFieldsID" && this.MagCardFieldsName != null)
                        {
                            e.OldValue = this.MagCardFieldsName;
                        }
                        if (e.Property == "PinExemptScheduleID" && this.PinExemptScheduleName != null)
                        {
                            e.OldValue = this.PinExemptScheduleName;
                        }
                    }
                }
            }

            // The base class receives the same args array, so the replaced old values appear in
            // what it builds.
            return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
        }
        #endregion E-Out

        #endregion
        #region IHaveCause Implementation
        /// <summary>
        /// Gets a value indicating whether the Cause list is managed by the device.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [cause list managed by device]; otherwise, <c>false</c>.
        /// </value>
        public bool CauseListManagedByDevice
        {
            get
            {
                // The cause list is never managed by the device, and GetDefaultCauseListValue
                // returns an empty string for every list ID.
                return false;
            }
        }

        /// <summary>
        /// Gets the default cause list value.
        /// </summary>
        /// <param name="listId">The list id.</param>
        /// <returns></returns>
        public string GetDefaultCauseListValue(string listId)
        {
            return string.Empty;
        }
        #endregion
        #region IProcessActionable Members

        public bool CanDirectExecute
        {
            get
            {
                // Reports that actions on this reader cannot be run directly.
                return false;
            }

        }
        #endregion
        #region IActionable Overrides

        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderObjectIDToolTipText")]
        [UserSelectable(UserSelectableParams.ExternalField)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public override int ObjectID
        {
            get
            {
                // An object with no stored ObjectID reads as int.MinValue, which stays distinct
                // from the 0 that the ObjectKey getters use for "none".
                object o = this["ObjectID"];
                if (o != null)
                {
                    return (int)o;
                }

                return int.MinValue;
            }
        }

        [UserSelectable(UserSelectableParams.ExternalField)]
        public override System.Guid GUID
        {
            get
            {
                // An object with no stored GUID reads as Guid.Empty.
                object o = this["GUID"];
                if (o != null)
                {
                    return (System.Guid)o;
                }

                return System.Guid.Empty;
            }
        }

        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderEnabledToolTipText")]
        public override Boolean Enabled
        {
            // Overridden only to attach this class's tool tip. Reads and writes go straight to the
            // base Enabled.
            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Access point is powered
        /// </summary>
        public virtual bool IsPowered
        {
            get
            {
                // Matches "powered" anywhere in the lowered AccessPointType. An empty type (null
                // column) gives false.
                return AccessPointType.ToLower().Contains("powered");
            }
        }

        /// <summary>
        /// Access point is battery operated
        /// </summary>
        public virtual bool IsBatteries
        {
            get
            {
                // Delegates to IsBatteriesCheck so that GetMonitorState can apply the same rule to
                // values that are not yet committed.
                return IsBatteriesCheck(AccessPointType);
            }
        }

        public bool IsBatteriesCheck(string accessPointType)
        {
            // Lowers the text and looks for "batteries" anywhere in it, so "Batteries" and "AA
            // Batteries" both match. A null argument throws NullReferenceException. The
            // AccessPointType getter never returns null because it substitutes an empty string.
            return accessPointType.ToLower().Contains("batteries");
        }

        [PersistentProperty("AccessPointType", DbType.String, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderAccessPointTypeToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        public virtual string AccessPointType
        {
            get
            {
                // A null column reads as an empty string, so callers such as IsPowered and
                // IsBatteries can call string methods on the result without a null check.
                object o = this["AccessPointType"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                this["AccessPointType"] = value;
            }
        }

        [PersistentProperty("AssaAbloyReaderType", DbType.String, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderTypeToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        public virtual string AssaAbloyReaderType
        {
            get
            {
                // A null column reads as an empty string. ValidateMagCardFields relies on this
                // when it lowers the text.
                object o = this["AssaAbloyReaderType"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                this["AssaAbloyReaderType"] = value;
            }
        }

        [PersistentProperty("SerialNumber", DbType.String, Size = 50, IsIndex = false)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderSerialNumberToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        public virtual string SerialNumber
        {
            get
            {
                // Stored in a 50-character column, and a null column reads as an empty string.
                object o = this["SerialNumber"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                this["SerialNumber"] = value;
            }
        }

        [PersistentProperty("SyncStatus", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 0)]
        [DataMember]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderSyncStatusToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        public virtual NextGen.Common.AssaAbloyObjects.SyncStatus SyncStatus
        {
            get
            {
                // The column holds an int because the setter casts the enum to int. Unboxing a
                // boxed int straight to the int-based enum is allowed, and a null column reads as
                // Unknown.
                object o = this["SyncStatus"];
                if (o != null)
                {
                    return (SyncStatus)o;
                }

                return SyncStatus.Unknown;
            }
            set
            {
                // Stored as an int so the value matches the DbType.Int32 column.
                this["SyncStatus"] = (int)value;
            }
        }


        [PersistentProperty("Online", DbType.Boolean, IsIndex = false, Nullable = false, DefaultValue = false)]
        [DataMember]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderOnlineToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool Online
        {
            get
            {
                // A null column reads as false, which GetMonitorState treats as offline for
                // powered readers.
                object o = this["Online"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["Online"] = value;
            }
        }

        [PersistentProperty("FirmwareTampered", DbType.Boolean, IsIndex = false, Nullable = false, DefaultValue = false)]
        [DataMember]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderFirmwareTamperedToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool FirmwareTampered
        {
            get
            {
                // A null column reads as false, so the Tampered state only shows once the driver
                // stores true.
                object o = this["FirmwareTampered"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["FirmwareTampered"] = value;
            }
        }

        [PersistentProperty("Confirmed", DbType.Boolean, IsIndex = false, DefaultValue = false, Nullable = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderConfirmedToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        public virtual bool Confirmed
        {
            get
            {
                // The driver owns this flag (see GetDriverOwnedProperties), and a null column
                // reads as false.
                object o = this["Confirmed"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["Confirmed"] = value;
            }
        }

        [PersistentProperty("BatteryLevel", DbType.Double, IsIndex = false, Nullable = false, DefaultValue = 0.0)]
        [DataMember]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderBatteryLevelToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        public virtual double BatteryLevel
        {
            get
            {
                // A null column reads as double.NaN, not the 0.0 column default, so "never
                // reported" can be told apart from an empty battery.
                object o = this["BatteryLevel"];
                if (o != null)
                {
                    return (double)o;
                }

                return double.NaN;
            }
            set
            {
                this["BatteryLevel"] = value;
            }
        }

        [PersistentProperty("FirmwareVersion", DbType.String, IsIndex = false, Size = 100, Nullable = true)]
        [DataMember]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderFirmwareVersionToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        public virtual string FirmwareVersion
        {
            get
            {
                // Stored in a column of up to 100 characters, and a null column reads as an empty
                // string.
                object o = this["FirmwareVersion"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                this["FirmwareVersion"] = value;
            }
        }

        [PersistentProperty("BatteryStatus", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 0)]
        [DataMember]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderBatteryStatusToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual BatteryStatus BatteryStatus
        {
            get
            {
                // Stored as int by the setter and unboxed straight to the enum. A null column
                // reads as Unknown, which GetMonitorState does not treat as a low battery.
                object o = this["BatteryStatus"];
                if (o != null)
                {
                    return (BatteryStatus)o;
                }

                return BatteryStatus.Unknown;
            }
            set
            {
                this["BatteryStatus"] = (int)value;
            }
        }

        [PersistentProperty("AccessPointID", DbType.String, IsIndex = false, Nullable = true, Size = 100)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderAccessPointIDToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.ExternalField)]
        public virtual string AccessPointID
        {
            get
            {
                // A null column reads as an empty string, and the column holds up to 100
                // characters.
                object o = this["AccessPointID"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                this["AccessPointID"] = value;
            }
        }

        [PersistentProperty("SchedulerID", DbType.Int32, IsIndex = false, DefaultValue = 0, Nullable = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderSchedulerIDToolTipText")]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [Configurable(ConfigurableParams.ObjectKeyRelated)]
        public virtual int SchedulerID
        {
            // A null column reads as int.MinValue. The AssaAbloyScheduler key maps that value to
            // 0, and ValidateScheduler's "> 0" test skips the lookup for it.
            get
            {
                object o = this["SchedulerID"];
                if (o != null)
                {
                    return (int)o;
                }

                return int.MinValue;
            }
            set
            {
                this["SchedulerID"] = value;
            }
        }

        [PersistentProperty("MagCardFieldsID", DbType.Int32, IsIndex = false, DefaultValue = 0, Nullable = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderMagCardFieldsIDToolTipText")]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [Configurable(ConfigurableParams.ObjectKeyRelated)]
        public virtual int MagCardFieldsID
        {
            get
            {
                // A null column reads as int.MinValue, which the MagCardFields key turns into 0
                // and ValidateMagCardFields treats as "no fields selected".
                object o = this["MagCardFieldsID"];
                if (o != null)
                {
                    return (int)o;
                }

                return int.MinValue;
            }
            set
            {
                this["MagCardFieldsID"] = value;
            }
        }

        [PersistentProperty("LastContactTime", DbType.DateTime, IsIndex = false, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
        [DataMember]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderLastContactTimeToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [DynamicView(typeof(AssaAbloyReader), DynamicViewColumnType.Data, "JournalLogDateTimeFormat", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual System.DateTime LastContactTime
        {
            get
            {
                // The column is stored as UTC, and a null column reads as PlatformValues.MinDate.
                object o = this["LastContactTime"];
                if (o != null)
                {
                    return (System.DateTime)o;
                }

                return PlatformValues.MinDate;
            }
            set
            {
                this["LastContactTime"] = value;
            }
        }

        public DateTime LastContactTimeLocal
        {
            get
            {
                // Converts the stored UTC time to the machine's local time on every read. The
                // result is not stored.
                return LastContactTime.ToLocalTime();
            }
        }

        [PersistentProperty("BatteryPercentage", System.Data.DbType.Double, IsIndex = false, DefaultValue = 0.0, Nullable = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderBatteryPercentageToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        public virtual double BatteryPercentage
        {
            get
            {
                // Like BatteryLevel, a null column reads as double.NaN, not the 0.0 column
                // default.
                object o = this["BatteryPercentage"];
                if (o != null)
                {
                    return (double)o;
                }

                return double.NaN;
            }
            set
            {
                this["BatteryPercentage"] = value;
            }
        }

        [PersistentProperty("VisibleFeedback", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderVisibleFeedbackToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool VisibleFeedback
        {
            get
            {
                // The column default is true, but a null read through this getter gives false.
                object o = this["VisibleFeedback"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["VisibleFeedback"] = value;
            }
        }

        [PersistentProperty("AudibleFeedback", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderAudibleFeedbackToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AudibleFeedback
        {
            get
            {
                // The column default is true, but a null column reads as false here.
                object o = this["AudibleFeedback"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["AudibleFeedback"] = value;
            }
        }

        [PersistentProperty("VisibleIndicators", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderVisibleIndicatorsToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool VisibleIndicators
        {
            get
            {
                // The column default is true, but a null column reads as false here.
                object o = this["VisibleIndicators"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["VisibleIndicators"] = value;
            }
        }

        [PersistentProperty("AudibleIndicators", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderAudibleIndicatorsToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AudibleIndicators
        {
            get
            {
                // The column default is true, but a null column reads as false here.
                object o = this["AudibleIndicators"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["AudibleIndicators"] = value;
            }
        }

        [PersistentProperty("LowBattery", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderLowBatteryToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool LowBattery
        {
            get
            {
                // This is an editable setting, separate from the driver-owned BatteryStatus that
                // drives the LowBattery monitor state. A null column reads as false.
                object o = this["LowBattery"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["LowBattery"] = value;
            }
        }

        [PersistentProperty("JournalOnlineSyncMessages", System.Data.DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderJournalOnlineSyncMessagesToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool JournalOnlineSyncMessages
        {
            get
            {
                // The column default is true, but a null column reads as false here.
                object o = this["JournalOnlineSyncMessages"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["JournalOnlineSyncMessages"] = value;
            }
        }

        [PersistentProperty("AwakeTime", DbType.Int32, IsIndex = false, DefaultValue = 30, Nullable = true)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderAwakeTimeToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int AwakeTime
        {
            get
            {
                // A null column reads as int.MinValue. Range checks against MinAwakeTime and
                // MaxAwakeTime run only in ValidateAwakeTime, when a modified reader changes this
                // value.
                object o = this["AwakeTime"];
                if (o != null)
                {
                    return (int)o;
                }

                return int.MinValue;
            }
            set
            {
                this["AwakeTime"] = value;
            }
        }

        [PersistentProperty("LogState", DbType.Int32, IsIndex = false, Nullable = false, DefaultValue = 0)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderLogStateToolTipText")]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [NoAuditDetail]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual LogState LogState
        {
            get
            {
                // Stored as int and unboxed to the enum. A null column reads as LogState.NA.
                object o = this["LogState"];
                if (o != null)
                {
                    return (LogState)o;
                }

                return LogState.NA;
            }
            set
            {
                this["LogState"] = (int)value;
            }
        }
        [PersistentProperty("StartDateTime", DbType.DateTime, IsIndex = false, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderStartDateTimeToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [DynamicView(typeof(AssaAbloyReader), DynamicViewColumnType.Data, "JournalLogDateTimeFormat", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual System.DateTime StartDateTime
        {
            get
            {
                // The column is stored as UTC, and a null column reads as PlatformValues.MinDate.
                object o = this["StartDateTime"];
                if (o != null)
                {
                    return (System.DateTime)o;
                }

                return PlatformValues.MinDate;
            }
            set
            {
                this["StartDateTime"] = value;
            }
        }

        [PersistentProperty("EndDateTime", DbType.DateTime, IsIndex = false, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderEndDateTimeToolTipText")]
        [NoAuditDetail]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [DynamicView(typeof(AssaAbloyReader), DynamicViewColumnType.Data, "JournalLogDateTimeFormat", DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        public virtual System.DateTime EndDateTime
        {
            get
            {
                // The column is stored as UTC, and a null column reads as PlatformValues.MinDate.
                object o = this["EndDateTime"];
                if (o != null)
                {
                    return (System.DateTime)o;
                }

                return PlatformValues.MinDate;
            }
            set
            {
                this["EndDateTime"] = value;
            }
        }

        [PersistentProperty("AESEncryptionKey", DbType.String, IsIndex = false, Size = 50)]
        [ToolTipText(typeof(AssaAbloyReader), "AssaAbloyReaderAESEncryptionKeyToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        public virtual string AESEncryptionKey
        {
            get
            {
                // A null column reads as an empty string, which ValidateAESEncryption accepts
                // without a format check.
                object o = this["AESEncryptionKey"];
                if (o != null)
                {
                    return (string)o;
                }

                return string.Empty;
            }
            set
            {
                this["AESEncryptionKey"] = value;
            }
        }

        [PersistentProperty("PinRequiredWhenDefined", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyReader), "PinRequiredWhenDefinedToolTipText")]
        [UserSelectable(UserSelectableParams.Editable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public bool PinRequiredWhenDefined
        {
            get
            {
                // A null column reads as false, which matches the column default.
                object o = this["PinRequiredWhenDefined"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["PinRequiredWhenDefined"] = value;
            }
        }

        [PersistentProperty("PinExemptScheduleID", DbType.Int32, IsIndex = false, Nullable = true)]
        [ToolTipText(typeof(AssaAbloyReader), "PinExemptScheduleIDToolTipText")]
        [UserSelectable(UserSelectableParams.ExternalField)]
        [Configurable(ConfigurableParams.ObjectKeyRelated)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public int PinExemptScheduleID
        {
            get
            {
                // A null column reads as 0, and the setter writes 0 back as null, so 0 and "no
                // schedule" are the same state both ways.
                return (int)(this["PinExemptScheduleID"] ?? 0);
            }
            set
            {
                // Stores null instead of 0 so that "no schedule" is kept as an empty column.
                if (value != 0)
                {
                    this["PinExemptScheduleID"] = value;
                }
                else
                {
                    this["PinExemptScheduleID"] = null;
                }
            }
        }

        [UserSelectable(UserSelectableParams.Monitoring)]
        public override ReaderDirectionValue ReaderDirection
        {
            // Overridden only to change how the property is offered to users. Reads and writes go
            // straight to the base. RemoveDoorReaderReference checks this value for Entry.
            get
            {
                return base.ReaderDirection;
            }

            set
            {
                base.ReaderDirection = value;
            }
        }

        [UserSelectable(UserSelectableParams.ExternalField)]
        public override ObjectKey BoardObjectKey
        {
            // For example, a BoardID of -1 or 0 gives a key with ID 0, while a BoardID of 4 gives
            // a key with 4.
            get
            {
                // The key carries the board class type and the board ID, or ID 0 when no board
                // is set.
                return new ObjectKey(this.BoardClassType, this.BoardID < 1 ? 0 : this.BoardID);
            }

            set
            {
                // A null key is ignored and leaves both BoardID and BoardClassType as they were.
                // Otherwise the first key value must be an int.
                if (value != null)
                {
                    this.BoardID = (int)value.Values[0];
                    this.BoardClassType = value.ClassType;
                }
            }
        }

        [PersistentProperty("DeleteProvisioningDataWhenDisabled", DbType.Boolean, IsIndex = false, Nullable = true, DefaultValue = false)]
        [ToolTipText(typeof(AssaAbloyReader), "DeleteProvisioningDataWhenDisabledToolTipText")]
        [UserSelectable(UserSelectableParams.Monitoring)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool DeleteProvisioningDataWhenDisabled
        {
            get
            {
                // The result is read from the stored DeleteProvisioningDataWhenDisabled column.
                object o = this["DeleteProvisioningDataWhenDisabled"];
                if (o != null)
                {
                    return (bool)o;
                }

                return false;
            }
            set
            {
                this["DeleteProvisioningDataWhenDisabled"] = IsPowered;
            }
        }

        [UserSelectable(UserSelectableParams.ExternalField)]
        public override int SlotIndex
        {
            // These four overrides only pass through to the base and exist to attach their
            // attributes.
            get { return base.SlotIndex; }
            set { base.SlotIndex = value; }
        }

        [UserSelectable(UserSelectableParams.ExternalField)]
        public override bool DuressCodeUsed
        {
            get { return base.DuressCodeUsed; }
            set { base.DuressCodeUsed = value; }
        }

        [UserSelectable(UserSelectableParams.ExternalField)]
        public override TimeSpan TimeOut
        {
            get { return base.TimeOut; }
            set { base.TimeOut = value; }
        }

        [UserSelectable(UserSelectableParams.ExternalField)]
        public override TimeSpan DisableTimeOut
        {
            get { return base.DisableTimeOut; }
            set { base.DisableTimeOut = value; }
        }

        [PropertyCacheEnabled("TimeZoneID")]
        [Configurable(ConfigurableParams.NotConfigurable)]
        [UserSelectable(UserSelectableParams.ExternalField)]
        [NoAuditDetail]
        public new ObjectKey TimeZoneKey
        {
            // Hides the base TimeZoneKey with new, so code holding a base-typed reference uses the
            // base member, not this one.
            get
            {
                return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), TimeZoneID);
            }

            set
            {
                // Unlike the other key setters, a null time zone key throws instead of being
                // ignored or mapped to 0.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // Convert.ToInt32 with invariant formatting accepts any convertible first value,
                // such as a boxed long or the string "3", not just a boxed int.
                TimeZoneID = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
            }
        }
        #endregion

        #region Constructors and Initialization

        public AssaAbloyReader()
        {
        }

        #region Overrides Reader Members

        public override System.Type ControllerClassType
        {
            get
            {
                // Readers of this class are always owned by a DoorServiceRouter, so Controller
                // lookups use that type.
                return typeof(DoorServiceRouter);
            }
        }

        public override IDataServiceObject Controller
        {
            get
            {
                // Templates never resolve a controller.
                if (Template)
                {
                    return null;
                }

                // Looked up lazily and cached in _controller after the first hit. A ControllerID
                // of 0 or less means no lookup, and a miss is retried on the next read.
                if (_controller == null && ControllerID > 0)
                {
                    _controller = ClientServerConnection.Instance.FindObject(typeof(DoorServiceRouter), ControllerID) as DoorServiceRouter;
                }

                return _controller;
            }

            set
            {
                // Null is ignored, so this setter cannot clear a controller that has already been
                // cached.
                if (value == null)
                {
                    return;
                }

                _controller = value;
            }
        }
        #endregion
        public IDataServiceObject Parent
        {
            get
            {
                // Same object as Controller, so a template reader has a null Parent.
                return Controller;
            }
        }

        #endregion

        #region DataServiceObject Overrides
        protected override void Initialize(bool loadContainer)
        {
            // Templates skip loading action items.
            if (Template)
            {
                return;
            }

            if (loadContainer)
            {
                // Action items are loaded only when the caller asks for the container to be
                // filled.
                LoadActionItems();
            }
        }

        /// <summary>
        /// Copy the contents of this reader to the specified new object.
        /// </summary>
        /// <param name="newObject">Copy of this object.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // The as-cast runs before the type check. When the check fails, the exception is
            // thrown before newReader, which would be null, is used.
            AssaAbloyReader newReader = newObject as AssaAbloyReader;
            if (!(newObject is AssaAbloyReader))
            {
                throw new ArgumentException("CopyTo of AssaAbloyReader Object did not get an AssaAbloyReader Object passed in.");
            }

            // Copy all the Object Properties
            newReader.Description = Description;
            // Only the reader settings listed here are set in this method. Driver-owned status
            // columns such as Online and BatteryStatus are not among them.
            newReader.Enabled = Enabled;
            newReader.AccessPointType = AccessPointType;
            newReader.AssaAbloyReaderType = AssaAbloyReaderType;
            newReader.ControllerClassType = ControllerClassType;
            newReader.ControllerID = ControllerID;
            newReader.SchedulerID = SchedulerID;
            newReader.LowBattery = LowBattery;
            newReader.AwakeTime = AwakeTime;
            newReader.JournalOnlineSyncMessages = JournalOnlineSyncMessages;
            newReader.VisibleFeedback = VisibleFeedback;
            newReader.VisibleIndicators = VisibleIndicators;
            newReader.AudibleFeedback = AudibleFeedback;
            newReader.AudibleIndicators = AudibleIndicators;
            newReader.LogState = LogState;
            newReader.DeleteProvisioningDataWhenDisabled = DeleteProvisioningDataWhenDisabled;
            newReader.PinRequiredWhenDefined = PinRequiredWhenDefined;
            newReader.PinExemptScheduleID = PinExemptScheduleID;

            // Let base class do the rest, including changed Reader Property . . . 
            base.CopyTo(newObject);
        }

        /// <summary>
        /// Validate this Object.
        /// </summary>
        /// <remarks>
        /// Validate is called after an Add or Modification. After validate the
        /// object is saved to the database, the upstream components and the
        /// downstream components.
        /// </remarks>
        /// <param name="currentOperator">
        ///		User object</param>
        protected override void Validate(IDataServiceObject currentOperator)
        {
            // Templates skip all controller copying and validation.
            if (Template)
            {
                return;
            }

            // When the aggregate is a DoorServiceRouter, the reader takes its controller and
            // parent identity and its partition from that router. This keeps the reader in the
            // same partition as its controller.
            DoorServiceRouter controller = Aggregate as DoorServiceRouter;
            if (controller != null)
            {
                ControllerClassType = controller.ClassType;
                ControllerID = controller.ObjectID;
                PartitionID = controller.PartitionID;
                ParentObjectType = controller.ClassType;
                ParentObjectID = controller.ObjectID;
            }

            // The condition holds only when the flag differs from IsPowered, so the net effect is
            // that the flag always ends up equal to IsPowered. For example, a "Batteries" reader
            // with the flag true is reset to false.
            if (DeleteProvisioningDataWhenDisabled == !this.IsPowered)
            {
                DeleteProvisioningDataWhenDisabled = this.IsPowered;
            }

            // A new reader has only its name length checked here. The other checks run only for
            // modified readers whose matching property changed.
            if (State == ObjectState.New)
            {
                ValidateName();
            }

            if (State == ObjectState.Modified)
            {
                // Each check is tied to one changed property, so an unchanged out-of-range value
                // saved earlier is not rechecked.
                if (ChangedPropertyDictionary.ContainsKey("Name"))
                {
                    ValidateName();
                }
                if (ChangedPropertyDictionary.ContainsKey("AwakeTime"))
                {
                    ValidateAwakeTime();
                }
                if (ChangedPropertyDictionary.ContainsKey("SchedulerID"))
                {
                    ValidateScheduler();
                }
                if (ChangedPropertyDictionary.ContainsKey("MagCardFieldsID"))
                {
                    ValidateMagCardFields();
                }
                if (ChangedPropertyDictionary.ContainsKey("AESEncryptionKey"))
                {
                    ValidateAESEncryption();
                }
                if (ChangedPropertyDictionary.ContainsKey("PinExemptScheduleID"))
                {
                    ValidatePinExemptSchedule();
                }
            }
        }

        /// <summary>
        /// Delete this object.
        /// </summary>
        /// <remarks>
        /// Delete is called after client has invoked delete. After delete
        /// the object is removed from the database, any upstream components
        /// are saved and any onward downstream components are deleted.
        /// </remarks>
        protected override void Delete()
        {
            //Remove reference in Door to this reader before deleting, so activity log and client can be updated
            RemoveDoorReaderReference();

            // The door reference is cleared before the base delete runs, and the door is queued in
            // Container so it is saved alongside the deletion.
            base.Delete();
        }

        #endregion

        #region Auxiliary members

        private void LoadActionItems()
        {
            // Load Action Items
            string sql = "SourceID = ? AND SourceType = ?";
            // Matches action items whose source is this reader, using its ObjectID and its class's
            // full name.
            object[] args = new object[] { this.ObjectID, this.ClassType.FullName };

            IDataServiceCollection actionCollection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), sql, args) as IDataServiceCollection;
            // When the lookup returns nothing usable, the container keeps whatever it already
            // held.
            if (actionCollection == null)
            {
                return;
            }

            // Turned off so that enumerating the collection does not fill each action's own
            // container.
            actionCollection.LoadContainerOnEnumeration = false;
            foreach (DataServiceObject action in actionCollection)
            {
                // Each action is added to this reader's container, so it travels with the reader
                // when the container is processed.
                Container.Add(action);
            }

            // The collection is disposed after the copy. The actions themselves stay referenced by
            // the container.
            actionCollection.Dispose();
        }

        /// <summary>
        /// Makes sure the awake time is within the allowed range
        /// </summary>
        private void ValidateAwakeTime()
        {
            // For example, AwakeTime 22 or 2550 passes, while 21 or 2551 throws with the
            // InvalidProperty reason code.
            if (AwakeTime < MinAwakeTime || AwakeTime > MaxAwakeTime)
            {
                // DataServiceException has a different construstor if no type is given. this is incorrect to pass on the localization we need to pass in the classtype :(
                throw new DataServiceException("AssaAbloyReaderAwakeTimeInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidProperty };
            }
        }

        private void ValidateName()
        {
            //Restrict name length
            if (Name.Length > MaxReaderNameLength)
            {
                // Only length is checked. An empty name passes this check.
                throw new DataServiceException("AssaAbloyReaderNameOutOfBounds", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidProperty };
            }
        }

        /// <summary>
        /// Makes sure a readers scheduler doesn't point to a template
        /// </summary>
        private void ValidateScheduler()
        {
            // Restrict Scheduler ? IsPowered
            if (this.IsPowered)
            {
                // DataServiceException has a different construstor if no type is given. this is incorrect to pass on the localization we need to pass in the classtype :(
                throw new DataServiceException("AssaAbloyReaderSchedulerInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidProperty };
            }

            // An ID of 0 or less (including the int.MinValue sentinel) skips the lookup and is
            // accepted.
            if (SchedulerID > 0)
            {
                AssaAbloyScheduler scheduler = ClientServerConnection.Instance.FindObject(this.AssaAbloyScheduler) as AssaAbloyScheduler;

                // A scheduler that is not found passes. Only a found template is rejected.
                if ((scheduler != null) && (scheduler.Template))
                {
                    // DataServiceException has a different construstor if no type is given. this is incorrect to pass on the localization we need to pass in the classtype :(
                    throw new DataServiceException("AssaAbloyReaderSchedulerTemplateInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidProperty };
                }
            }
        }

        /// <summary>
        /// Makes sure a readers card fields doesn't point to template
        /// </summary>
        private void ValidateMagCardFields()
        {
            // The reader type must contain "mag", matched after lowering, such as "MagStripe".
            // Otherwise any change to MagCardFieldsID throws, including clearing it.
            if (this.AssaAbloyReaderType.ToLower().Contains("mag") == false)
            {
                // DataServiceException has a different construstor if no type is given. this is incorrect to pass on the localization we need to pass in the classtype :(
                throw new DataServiceException("AssaAbloyReaderMagCardFieldsInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidProperty };
            }

            // IDs of 0 or less skip the lookup. A record that is not found passes, and only a
            // template is rejected.
            if (MagCardFieldsID > 0)
            {
                AssaAbloyMagCardFields magCardFields = ClientServerConnection.Instance.FindObject(this.MagCardFields) as AssaAbloyMagCardFields;

                if ((magCardFields != null) && (magCardFields.Template))
                {
                    // DataServiceException has a different construstor if no type is given. this is incorrect to pass on the localization we need to pass in the classtype :(
                    throw new DataServiceException("AssaAbloyReaderMagCardFieldsTemplateInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidProperty };
                }
            }
        }

        private void ValidateAESEncryption()
        {
            // An empty key is accepted as "no key".
            if (AESEncryptionKey.Length > 0)
            {
                // Accepts only hex digits, with the pattern anchored at both ends. For example,
                // "0A1b" passes and "0G" fails. Length is not checked here.
                Regex hexDigits = new Regex("^[0-9A-Fa-f]+$");

                if (hexDigits.Match(AESEncryptionKey).Success == false)
                {
                    // DataServiceException has a different construstor if no type is given. this is incorrect to pass on the localization we need to pass in the classtype :(
                    throw new DataServiceException("AssaAbloyReaderAESEncryptionInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidProperty };
                }
            }
        }

        private void ValidatePinExemptSchedule()
        {
            // Only a positive ID is looked up, and the lookup uses the ScheduleItem key built by
            // PinExemptScheduleKey.
            if (PinExemptScheduleID > 0)
            {
                var pinExemptSchedule = ClientServerConnection.Instance.FindObject(this.PinExemptScheduleKey) as ScheduleItem;

                // A schedule that is not found passes. Only one marked as a template is rejected.
                if ((pinExemptSchedule != null) && (pinExemptSchedule.Template))
                {
                    // DataServiceException has a different construstor if no type is given. this is incorrect to pass on the localization we need to pass in the classtype :(
                    throw new DataServiceException("AssaAbloyReaderPinExemptScheduleTemplateInvalid", this.ClassType) { ReasonCode = DataServiceLayerExceptionCode.InvalidProperty };
                }
            }
        }

        /// <summary>
        /// Removes the reader id in the door when the reader is deleted, the door ReaderID will be set to 0. 
        /// </summary>
        private void RemoveDoorReaderReference()
        {
            // Only entry readers search for a door. For any other direction, nothing is done to a
            // door.
            if (ReaderDirection == ReaderDirectionValue.Entry)
            {
                //Find the door where this reader is installed
                AssaAbloyDoor door = ClientServerConnection.Instance.FindObject(typeof(AssaAbloyDoor),
                    "ReaderID = ?",
                    new object[] { ObjectID },
                    false) as AssaAbloyDoor;

                // No door references this reader, so there is nothing to clear.
                if (door == null)
                {
                    return;
                }

                // Clears the door's reader link, and keeps the reader's name on the door so it can
                // still be shown after the reader is gone.
                door.ReaderID = 0;
                door.ReaderName = this.Name;
                //Update door, so that reader ID = 0
                Container.Add(door);
            }
        }
        #endregion
    }
}
