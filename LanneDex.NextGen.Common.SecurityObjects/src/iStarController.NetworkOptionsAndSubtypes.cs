/*
 * Defines the stored network, diagnostics and reader options of the iStar controller model, along
 * with two role enumerations and seven thin subtypes. Each option property keeps its value in the
 * base object's string-keyed indexer. Each getter turns a missing (null) entry into a fixed
 * fallback: false for flags, an empty string for text, and NoReader for the reader status. The
 * subtypes add no members and differ from the parent only in their selectability attributes, some
 * of which set a minimum supported version. The static fields here (the trace switch, the range
 * bounds and the byte arrays) are shared by every instance of every subtype.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Security.Cryptography;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// This class is the parent class for the iStar Controllers.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("ce0966bd-b4e7-43a6-9401-6ff61ee5726c")]
	[PersistentClassAttribute("IStarController", false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[LanneDex.CrossFire.Common.Shared.ClassDescription(typeof(iStarController), "iStarControllerDescription")]
    [UserSelectableAttribute(UserSelectableParams.False)]
    [ShowAssociation(typeof(iStarDoor), "ControllerID", "ObjectID")]
    [ShowAssociation(typeof(Elevator), "ControllerID", "ObjectID")]
    [ShowAssociation(typeof(IntrusionZone), "ControllerID", "ObjectID")]
    [ShowAssociation(typeof(XFEvent), "ControllerID", "ObjectID")]
    [ShowAssociation(typeof(Cluster), "ObjectID", "ClusterID")]
    [ShowAssociation(typeof(DigitalCertificate), "ControllerID", "ObjectID")]
	[ShowAssociation(typeof(Group), "ObjectID", "ObjectID", typeof(GroupMember), "GroupID", "TargetObjectID", "GroupType")]
    [OwnerActionBehavior(OwnerActionBehaviorAttribute.CauseListBehavior.Disable)]
    [ObjectKeyTagProperties("CertificateSigningStatus", "ControllerType", "OnlineStatus", "MaintenanceMode", "ClusterID", "Enabled", "ConnectionPathStatus")]

	[LookUpID(typeof(Cluster), "ClusterKey", "ClusterID", "ObjectID", "Name")]
	[LookUpID(typeof(LanneDex.CrossFire.Common.Objects.TimeZone), "TimeZoneKey", "TimeZone", "ObjectID", "Name")]
	[LookUpID(typeof(RMReaderLCDMessageSet), "RMLCDMessageSetObjectKey", "RMLCDMessageSetID", "ObjectID", "Name")]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [LookUpID(typeof(CardFormat), "CardFormatKey", "CardFormatID", "ObjectID", "Name")]
    [LookUpID(typeof(Group), "OfflineModePersonnelGroupKey", "OfflineModePersonnelGroupID", "ObjectID", "Name")]
 
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarGCBoard", "ObjectID", "ControllerID", 45, ChildOrder = 1)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarACMBoard", "ObjectID", "ControllerID", 46, ChildOrder = 2)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarComBoard", "ObjectID,ClassType", "ParentID,ParentClassType", 47, ChildOrder = 3)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarDoor", "ObjectID", "ControllerID", ChildCollectionAccess.Searchable | ChildCollectionAccess.All | ChildCollectionAccess.All, 48, ChildOrder = 4)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.Elevator", "ObjectID,ClassType", "ControllerID,ControllerClassType", ChildCollectionAccess.Searchable | ChildCollectionAccess.All | ChildCollectionAccess.All, 49, ChildOrder = 5)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.iStarUltraACMBoard", "ObjectID", "ControllerID", 50, ChildOrder = 6)]
    [ChildCollection("LanneDex.NextGen.Common.SecurityObjects.RemotePhone", "ObjectID", "ControllerID", 51, ChildOrder = 7)]
	[CLSCompliant(false)]
	public partial class iStarController : Controller, IiStarController
    {
        #region Variables
        // Created once per type and shared by all controller instances. Its level comes from the
        // switch named IStarController in the application's diagnostics configuration, so trace
        // output can be changed without rebuilding.
        static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("IStarController", "IStarController Trace Switch");
        #endregion

        #region Properties

        /// <summary>
        /// Status of the Ultra (MAX) Reader attached to this iStarEX/Edge
        /// </summary>
        [PersistentProperty("UltraReaderStatus", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = (int)UltraReaderMaxStatus.NoReader)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerUltraReaderStatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit)]
        [Configurable(ConfigurableParams.IgnoreByTemplateChecks)]
        public virtual UltraReaderMaxStatus UltraReaderStatus
        {
            // Returns NoReader when the indexer holds nothing, which matches the declared
            // DefaultValue. Otherwise the stored object is unboxed straight to the enum, which the
            // runtime allows only when the boxed value's type matches the enum's underlying type.
            get
            {
                object oValue = this["UltraReaderStatus"];
                if (oValue == null)
                    return UltraReaderMaxStatus.NoReader;
                return ((UltraReaderMaxStatus)(oValue));
            }
            set
            {
                // Stored as a boxed int rather than as the enum, to agree with the Int32 column
                // type. The getter depends on this when it unboxes the value back to
                // UltraReaderMaxStatus.
                this["UltraReaderStatus"] = (int)value;
            }
        }

        // Read-only to users and left out of add and edit audit detail. The value lives under the
        // indexer key DNSQuerySuffix1Status, and assigning null makes the next read return an
        // empty string, so callers never receive null.
        [PersistentProperty("DNSQuerySuffix1", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerDNSQuerySuffix1StatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual string DNSQuerySuffix1Status
        {
            get
            {
                    object oValue = this["DNSQuerySuffix1Status"];
                if (oValue == null)
                    return "";
                return ((string)(oValue));

            }
            set
            {
                this["DNSQuerySuffix1Status"] = value;

                
            }
        }

        // Follows the same storage pattern as the first suffix. A null value, whether never set or
        // assigned, reads back as an empty string, so string operations on the result need no null
        // check.
        [PersistentProperty("DNSQuerySuffix2", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerDNSQuerySuffix2StatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual string DNSQuerySuffix2Status
        {
            get
            {
                object oValue = this["DNSQuerySuffix2Status"];
                if (oValue == null)
                    return "";
                return ((string)(oValue));

            }
            set
            {
                this["DNSQuerySuffix2Status"] = value;
            }
        }
        // Unlike the string options above, this flag carries no NoAuditDetail attribute. A null
        // entry in the indexer reads as false.
        [PersistentProperty("LockIPAddress1", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerLockIPAddress1StatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual bool LockIPAddress1Status
        {
            get
            {
                object oValue = this["LockIPAddress1Status"];
                if (oValue == null)
                    return false;
                // The direct unbox requires the indexer to hold a boxed bool under this key. Any
                // other stored type throws InvalidCastException here, while null never reaches
                // this line.
                return ((bool)(oValue));

            }
            set
            {
                this["LockIPAddress1Status"] = value;
            }
        }
        // The second lock flag, keyed in the indexer as LockIPAddress2Status, with the same
        // null-to-false read.
        [PersistentProperty("LockIPAddress2", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerLockIPAddress2StatusToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual bool LockIPAddress2Status
        {
            get
            {
                object oValue = this["LockIPAddress2Status"];
                if (oValue == null)
                    return false;
                return ((bool)(oValue));

            }
            set
            {
                this["LockIPAddress2Status"] = value;

                
            }
        }

        // A read-only flag for users. A value that was never set reads as false, which agrees with
        // the declared DefaultValue.
        [PersistentProperty("SNMPEnabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerSNMPEnabledToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual bool SNMPEnabled
        {
            get
            {
                object oValue = this["SNMPEnabled"];
                if (oValue == null)
                    return false;
                return ((bool)(oValue));

            }
            set
            {
                this["SNMPEnabled"] = value;
            }
        }
        // Another read-only flag with the same null-to-false fallback and no audit exclusion.
        [PersistentProperty("LockHostIPAddress", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerLockHostIPAddressToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual bool LockHostIPAddress
        {
            get
            {
                object oValue = this["LockHostIPAddress"];
                if (oValue == null)
                    return false;
                return ((bool)(oValue));

            }
            set
            {
                this["LockHostIPAddress"] = value;

                
            }
        }
        // A false result cannot tell an explicit false from a missing value, because both come
        // back as false. Code that needs to know whether the value was ever set must check the
        // indexer itself.
        [PersistentProperty("NATAddressUse", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerNATAddressUseToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual bool NATAddressUse
        {
            get
            {
                object oValue = this["NATAddressUse"];
                if (oValue == null)
                    return false;
                return ((bool)(oValue));

            }
            set
            {
                this["NATAddressUse"] = value;
            }
        }

        // Follows the same flag pattern. Its UI control is a check box, and it is read-only to
        // users.
        [PersistentProperty("WebDiagnosticsEnabled", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerWebDiagnosticsEnabledToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual bool WebDiagnosticsEnabled
        {
            get
            {
                object oValue = this["WebDiagnosticsEnabled"];
                if (oValue == null)
                    return false;
                return ((bool)(oValue));

            }
            set
            {
                this["WebDiagnosticsEnabled"] = value;
                
            }
        }

        // The setter stores the string exactly as given. The column allows up to 100 characters,
        // and a null entry reads back as an empty string.
        [PersistentProperty("NATIPAddress", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerNATIPAddressToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual string NATIPAddress
        {
            get
            {
                object oValue = this["NATIPAddress"];
                if (oValue == null)
                    return "";
                return ((string)(oValue));

            }
            set
            {
                this["NATIPAddress"] = value;
            }
        }

        // A read-only text option that keeps its value under the NetBIOSName key, with an
        // empty-string fallback.
        [PersistentProperty("NetBIOSName", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerNetBIOSNameToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit)]
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual string NetBIOSName
        {
            get
            {
                object oValue = this["NetBIOSName"];
                if (oValue == null)
                    return "";
                return ((string)(oValue));

            }
            set
            {
                this["NetBIOSName"] = value;
            }
        }
        // Follows the same text pattern as the other read-only strings and is left out of add and
        // edit audit detail.
        [PersistentProperty("ReaderUSBKey", DbType.String, Size = 100, Nullable = true, IsIndex = false)]
        [UserSelectable(UserSelectableParams.ReadOnly)]
        [ToolTipText(typeof(iStarController), "iStarControllerReaderUSBKeyToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit)]        
        [Configurable(ConfigurableParams.NoEditableAssociations)]
        public virtual string ReaderUSBKey
        {
            get
            {
                object oValue = this["ReaderUSBKey"];
                if (oValue == null)
                    return "";
                return ((string)(oValue));

            }
            set
            {
                this["ReaderUSBKey"] = value;                
                
            }
        }
        [PersistentProperty("EnableFICAMHighAssurance", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.Configurable, MinimumSupportedVersion = "2.7.0.0")]
        [ToolTipText(typeof(iStarController), "EnableFICAMHighAssuranceToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool EnableFICAMHighAssurance
        {
            get
            {
                object oValue = this["EnableFICAMHighAssurance"];
                if (oValue == null)
                    return false;
                return ((bool)(oValue));

            }
            set
            {
                this["EnableFICAMHighAssurance"] = value;

                
            }
        }
        // User-configurable with no version floor. A null entry reads as false, which matches its
        // declared default.
        [PersistentProperty("AutomaticDoorUnlockControl", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        [UserSelectable(UserSelectableParams.Configurable)]
        [ToolTipText(typeof(iStarController), "iStarControllerAutomaticDoorUnlockControlToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        public virtual bool AutomaticDoorUnlockControl
        {
            get
            {
                object oValue = this["AutomaticDoorUnlockControl"];
                if (oValue == null)
                    return false;
                return ((bool)(oValue));

            }
            set
            {
                this["AutomaticDoorUnlockControl"] = value;
                
            }
        }

        // Declared non-nullable with a DefaultValue of true. The getter's own fallback for a null
        // entry is false, so the two defaults are not the same value.
        [PersistentProperty("EnableWebPage", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = true)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
        [ToolTipText(typeof(iStarController), "iStarControllerEnableWebPageToolTipText")]
        public virtual bool EnableWebPage
        {
            get
            {
                object oValue = this["EnableWebPage"];
                if (oValue == null)
                    return false;
                return ((bool)(oValue));

            }
            set
            {
                this["EnableWebPage"] = value;
            }
        }

        // Paired minimum and maximum bounds: offline wait time from 5 to 30, admitted card count
        // from 0 to 1000, and latency threshold from 10 to 2000. They are public static fields,
        // not constants, so an assignment at run time changes the bounds for every controller
        // instance at once.
        public static int OFFLINEMODEWAITTIME_MINIMUM = 5;
        public static int OFFLINEMODEWAITTIME_MAXIMUM = 30;
        public static int OFFLINEMODENUMBEROFADMITTEDCARDS_MINIMUM = 0;
        public static int OFFLINEMODENUMBEROFADMITTEDCARDS_MAXIMUM = 1000;
        public static int IPACMLATENCYTHRESHOLD_MINIMUM = 10;
        public static int IPACMLATENCYTHRESHOLD_MAXIMUM = 2000;

        #endregion

        // Private and static, so a single array is shared by every instance of every subtype. The
        // key and IV fields that follow are also static. Their sizes, 32 and 16 bytes, are the
        // AES-256 key length and the AES block size.
        private static byte[] salt = new byte[] { };
        /// <summary>
        /// Used to get the Bytes for the Encrypt Key.
        /// </summary>
        static byte[] encKey = new byte[32]; // placeholder key
        /// <summary>
        /// Used to get the Bytes for the Encrypt IV Key.
        /// </summary>
        static byte[] encIV = new byte[16]; // placeholder IV

        // Each member has an explicit value, so its integer stays fixed when members are
        // reordered. Unknown is 0, which is also the value of an unassigned field of this type.
        public enum CommunicationRoles
        {
            Unknown   = 0,
            None      = 1,
            Primary   = 2,
            Secondary = 3,
            Both      = 4,
            // a master controller, and one that is master for CSI/CSC communication (107's
            // encryption options write the master settings for both)
            Master    = 5,
            MasterCSICSC = 6
        }

        // Numbered 0 through 8 with no gaps. NanNone is 0 and is therefore what an unset field of
        // this type holds.
        public enum NanControllerType
        {
            NanNone         = 0,
            NanSlave        = 1,
            /// <summary>Master/Alternate for NAN/C301</summary>
            NanMaster       = 2,
            NanAlternate    = 3,
            /// <summary>Master/Alternate for NAN8000</summary>
            NanHostRelayAgent=4,
            NanHost         =5,
            NanAltHost      =6,
            /// <summary>Role N/A; this node is used only for data/health</summary>
            NanUtility      =7,
            NanSubsystem    =8
        }



    }

    /// <summary>
    /// Adds no members and inherits all properties and persistence from iStarController. It is
    /// assignable and configurable by users with no minimum version.
    /// </summary>
    [CLSCompliant(false)]
	[UserSelectable(UserSelectableParams.Assignable | UserSelectableParams.Configurable)]
    public class iStareXController : iStarController
    { }

    /// <summary>
    /// An empty subtype like the others, selectable at any version. Only its type tells it apart
    /// from its sibling subtypes.
    /// </summary>
    [CLSCompliant(false)]
	[UserSelectable(UserSelectableParams.Assignable | UserSelectableParams.Configurable)]
    public class iStarEdgeController : iStarController
    { }

    [CLSCompliant(false)]
	[UserSelectable(UserSelectableParams.Assignable | UserSelectableParams.Configurable, MinimumSupportedVersion = "2.20.0.0")]
	public class iStarUltraController : iStarController
	{ }    

    [CLSCompliant(false)]
    [UserSelectable(UserSelectableParams.Assignable | UserSelectableParams.Configurable, MinimumSupportedVersion = "2.60.0.0")]
    public class iStarUltraLiteController : iStarController
    { }

    /// <summary>
    /// An empty subtype with no version floor that inherits every option above unchanged.
    /// </summary>
    [CLSCompliant(false)]
    [UserSelectable(UserSelectableParams.Assignable | UserSelectableParams.Configurable)]
    public class iStarClassicController : iStarController
    { }

    /// <summary>
    /// An empty subtype with no version floor, assignable and configurable like the others.
    /// </summary>
    [CLSCompliant(false)]
    [UserSelectable(UserSelectableParams.Assignable | UserSelectableParams.Configurable)]
    public class iStarProController : iStarController
    { }

    [CLSCompliant(false)]
    [UserSelectable(UserSelectableParams.Assignable | UserSelectableParams.Configurable, MinimumSupportedVersion = "2.50.1.0")]
	public class iStarVideoController : iStarController
	{ }
}
