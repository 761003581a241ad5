/*
 * Adds persisted, reportable properties to iStarController that record certificate signing state,
 * encryption level, FIPS mode, the board type the controller reports, certificate creation and
 * expiry times, and two sets of network addresses. Every property reads and writes through the
 * controller's string-keyed indexer, so its value lives in the same store as anything else using
 * that key. Each getter turns a missing (null) value into a fixed default: None or NoneMode for
 * enums, PlatformValues.MinDate for times and an empty string for text. Enum values are written as
 * int, and times are converted to UTC before they are written.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Data;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public partial class iStarController : Controller
    {
        /// <summary>
        /// Marked read-only for configuration and skipped in audit detail, so it holds a reported
        /// state rather than a user setting; the nullable Int32 column defaults to the int of
        /// CertificateSigningRequest.None.
        /// </summary>
        [PersistentProperty("CertificateSigningStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int) CertificateSigningRequest.None)]
        [ToolTipText(typeof(iStarController), "iStarControllerCertificateSigningStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual CertificateSigningRequest CertificateSigningStatus
        {
            get
            {
                // The indexer gives null when nothing is stored under this key, and that case
                // returns None instead of reaching the cast.
                object data = this[ "CertificateSigningStatus"];
                // Unboxes the stored object directly to the enum, which depends on it holding the
                // int that the setter writes.
                return data == null ? CertificateSigningRequest.None : (CertificateSigningRequest)data;
            }
            set
            {
                // Written as int to match the DbType.Int32 column declared above; the getter casts
                // it back to the enum.
                this[ "CertificateSigningStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Follows the same read-only, audit-skipped int pattern as CertificateSigningStatus,
        /// holding an EncryptionLevel whose default is NoneMode.
        /// </summary>
        [PersistentProperty("EncryptionLevelStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int) EncryptionLevel.NoneMode)]
        [ToolTipText(typeof(iStarController), "iStarControllerEncryptionLevelStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual EncryptionLevel EncryptionLevelStatus
        {
            get
            {
                object data = this[ "EncryptionLevelStatus"];
                // A missing value reads as NoneMode, the same value the column default uses, so an
                // unset value and a stored default look the same to callers.
                return data == null ? EncryptionLevel.NoneMode : (EncryptionLevel)data;
            }
            set
            {
                this[ "EncryptionLevelStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Unlike the status properties, this has no read-only Configurable attribute and no audit
        /// skip, and its column is not nullable; it shares the EncryptionLevel type with
        /// EncryptionLevelStatus but uses its own key, so the two values are independent.
        /// </summary>
        [PersistentProperty("FipsMode", DbType.Int32, Nullable = false, IsIndex = false, DefaultValue = (int)EncryptionLevel.NoneMode)]
        [ToolTipText(typeof(iStarController), "iStarControllerFipsModeToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual EncryptionLevel FipsMode
        {
            get
            {
                object data = this[ "FipsMode" ];
                // Although the column is not nullable, the getter still returns NoneMode when the
                // indexer has no value.
                return data == null ? EncryptionLevel.NoneMode : ( EncryptionLevel ) data;
            }
            set
            {
                // The int cast keeps the stored type the same as that of the other enum
                // properties, so the getter's unboxing cast works the same way.
                this[ "FipsMode" ] = ( int ) value;
            }
        }

        /// <summary>
        /// Read-only, audit-skipped int column for the board type, defaulting to the int of
        /// iStarTypes.None.
        /// </summary>
        [PersistentProperty("ActualBoardTypeStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int) iStarTypes.None)]
        [ToolTipText(typeof(iStarController), "iStarControllerActualBoardTypeStatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public virtual iStarTypes ActualBoardTypeStatus
        {
            get
            {
                object data = this[ "ActualBoardTypeStatus"];
                // A missing value reads as iStarTypes.None.
                return data == null ? iStarTypes.None : (iStarTypes)data;
            }
            set
            {
                this[ "ActualBoardTypeStatus"] = (int)value;
            }
        }

        /// <summary>
        /// Nullable DateTime column tagged as UTC with no declared default, so an unset value is
        /// covered only by the getter's fallback.
        /// </summary>
        [PersistentProperty("CertificateCreatedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind= DateTimeKind.Utc)]
        [ToolTipText(typeof(iStarController), "iStarControllerCertificateCreatedTimeToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        public virtual DateTime CertificateCreatedTime {
            get {
                object data = this["CertificateCreatedTime"];
                // A missing time reads as PlatformValues.MinDate, so callers detect an unset time
                // by comparing against that value rather than testing for null.
                return data == null ? PlatformValues.MinDate : (DateTime)data;
            }
            set {
                // Converts before storing so that times written here are UTC: a Local value of
                // 10:00 on a machine at UTC+2 is stored as 08:00, a value whose Kind is already
                // Utc is unchanged, and one with Kind Unspecified is treated as local time and
                // shifted.
                value =  value.ToUniversalTime();
                // The getter returns the stored value without converting it back to local time, so
                // any display in local time has to convert it.
                this["CertificateCreatedTime"] = value;
            }
        }

        /// <summary>
        /// Same UTC-tagged nullable DateTime pattern as CertificateCreatedTime, under its own key.
        /// </summary>
        [PersistentProperty("CertificateExpiringTime", DbType.DateTime, Nullable = true, IsIndex = false , DateTimeKind = DateTimeKind.Utc)]
        [ToolTipText(typeof(iStarController), "iStarControllerCertificateExpiringTimeToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        public virtual DateTime CertificateExpiringTime {
            get {
                object data = this["CertificateExpiringTime"];
                // An unset expiry also reads as PlatformValues.MinDate.
                return data == null ? PlatformValues.MinDate : (DateTime)data;
            }
            set {
                // Uses the same conversion as CertificateCreatedTime, so both times are stored in
                // UTC and can be compared directly.
                value = value.ToUniversalTime();
                this["CertificateExpiringTime"] = value;
            }
        }

        /// <summary>
        /// Nullable text column of up to 100 characters, read-only for configuration and skipped in
        /// audit detail, like the address properties that follow.
        /// </summary>
        [PersistentProperty( "HostIPAddress" , DbType.String , Size = 100 , Nullable=true , IsIndex = false )]
        [ToolTipText( typeof( iStarController ) , "iStarControllerHostIPAddressStatusToolTipText" )]
        [UserSelectable( UserSelectableParams.Reportable )]
        [Configurable( ConfigurableParams.ReadOnly )]
        [NoAuditDetail( NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty( ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox" , QuickSearch = false )]
        public virtual string HostIPAddressStatus
        {
            get
            {
                object data = this[ "HostIPAddressStatus" ];
                // Null maps to an empty string, so callers need no null check; writing null
                // through the setter reads back as an empty string.
                return data == null ? "" : (string)data;
            }
            set
            {
                // Stored as given: the setter neither checks the address format nor shortens it to
                // the declared 100-character size.
                this[ "HostIPAddressStatus" ] = value;
            }
        }

        /// <summary>
        /// The numbered address properties below come in pairs, 1 and 2, each with its own indexer
        /// key and the same string pattern.
        /// </summary>
        [PersistentProperty("IPAddress1Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerIPAddress1StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string IPAddress1Status
        {
            get
            {
                object data = this["IPAddress1Status"];
                // An unset first address reads as an empty string.
                return data == null ? "" : (string)data;
            }
            set
            {
                // Stored unchanged; no format or length check is made here.
                this["IPAddress1Status"] = value;
            }
        }

        /// <summary>
        /// Second address of the pair, stored separately from IPAddress1Status.
        /// </summary>
        [PersistentProperty("IPAddress2Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerIPAddress2StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string IPAddress2Status
        {
            get
            {
                object data = this[ "IPAddress2Status"];
                // Empty string when nothing is stored.
                return data == null ? "" : (string)data;
            }
            set
            {
                this[ "IPAddress2Status" ] = value;
            }
        }

        /// <summary>
        /// Subnet mask for the second address set; the first set's mask is SubNetMask1Status at the
        /// end.
        /// </summary>
        [PersistentProperty("SubNetMask2Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerSubNetMask2StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string SubNetMask2Status
        {
            get
            {
                object data = this["SubNetMask2Status"];
                // A missing mask reads as an empty string, the same as a mask stored as empty.
                return data == null ? "" : (string)data;
            }
            set
            {
                this["SubNetMask2Status"] = value;
            }
        }

        /// <summary>
        /// First of the two primary DNS server values.
        /// </summary>
        [PersistentProperty("PrimaryDNSServer1Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerPrimaryDNSServer1StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string PrimaryDNSServer1Status
        {
            get
            {
                object data = this[ "PrimaryDNSServer1Status"];
                // Null maps to an empty string.
                return data == null ? "" : (string)data;
            }
            set
            {
                this[ "PrimaryDNSServer1Status" ] = value;
            }
        }

        /// <summary>
        /// Second primary DNS server value, under its own key.
        /// </summary>
        [PersistentProperty("PrimaryDNSServer2Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerPrimaryDNSServer2StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string PrimaryDNSServer2Status
        {
            get
            {
                object data = this["PrimaryDNSServer2Status"];
                // Empty string when unset.
                return data == null ? "" : (string)data;
            }
            set
            {
                this["PrimaryDNSServer2Status"] = value;
            }
        }

        /// <summary>
        /// First of the two default gateway values.
        /// </summary>
        [PersistentProperty("DefaultGateway1Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerDefaultGateway1StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string DefaultGateway1Status
        {
            get
            {
                object data = this[ "DefaultGateway1Status"];
                // A missing gateway reads as an empty string.
                return data == null ? "" : (string)data;
            }
            set
            {
                // Written as given, with no check that the text is an address.
                this["DefaultGateway1Status"] = value;
            }
        }

        /// <summary>
        /// Second default gateway value.
        /// </summary>
        [PersistentProperty("DefaultGateway2Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerDefaultGateway2StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string DefaultGateway2Status
        {
            get
            {
                object data = this[ "DefaultGateway2Status"];
                // Empty string when unset.
                return data == null ? "" : (string)data;
            }
            set
            {
                this[ "DefaultGateway2Status" ] = value;
            }
        }

        /// <summary>
        /// First of the two secondary DNS server values, kept apart from the primary ones.
        /// </summary>
        [PersistentProperty("SecondaryDNSServer1Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerSecondaryDNSServer1StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string SecondaryDNSServer1Status
        {
            get
            {
                object data = this[ "SecondaryDNSServer1Status"];
                // Null maps to an empty string.
                return data == null ? "" : (string)data;
            }
            set
            {
                this[ "SecondaryDNSServer1Status" ] = value;
            }
        }

        /// <summary>
        /// Second secondary DNS server value.
        /// </summary>
        [PersistentProperty("SecondaryDNSServer2Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerSecondaryDNSServer2StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string SecondaryDNSServer2Status
        {
            get
            {
                object data = this[ "SecondaryDNSServer2Status"];
                // Empty string when unset.
                return data == null ? "" : (string)data;
            }
            set
            {
                this[ "SecondaryDNSServer2Status" ] = value;
            }
        }

        /// <summary>
        /// Subnet mask for the first address set, pairing with SubNetMask2Status above.
        /// </summary>
        [PersistentProperty("SubNetMask1Status", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerSubNetMask1StatusToolTipText")]
        [UserSelectable(UserSelectableParams.Reportable)]
        [Configurable(ConfigurableParams.ReadOnly)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Skip)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string SubNetMask1Status
        {
            get
            {
                object data = this["SubNetMask1Status"];
                // A missing mask reads as an empty string.
                return data == null ? "" : (string)data;
            }
            set
            {
                // Stored unchanged under the SubNetMask1Status key.
                this["SubNetMask1Status"] = value;
            }
        }
        
    }
}
