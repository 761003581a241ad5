/*
 * Extends the base video server with persisted boolean status flags, default connection settings
 * and a three-value monitor state. Each flag is stored by name through the object's indexer, and
 * its getter reports false when nothing is stored. Initialize sets default ports only for objects
 * still in the New state, sets the protocol to VideoEdge on every call, and only then runs base
 * initialization. VE4ServerMonitorState derives its value from Enabled, Online and
 * VideoServerAlarm, and a private check rejects an empty or malformed IPAddress with data-service
 * exceptions.
 */
namespace CalmeLio.Common.VideoEdge4.Objects
{
    using CalmeLio.Common.VideoEdge4.Objects.Properties;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjects;
    using System;
    using System.Data;
    using System.Net;
    using System.Runtime.Serialization;

    [PersistentClass("VideoEdge4VideoServer", false), UserSelectable(UserSelectableParams.False), DataContract(Namespace="CalmeLio.Common.VideoEdge4.Objects"), ClassDescription(typeof (VideoEdge4VideoServer), "VideoEdge4VideoServerDescription")]
    public class VideoEdge4VideoServer : VideoServer, INVR4VideoServer, IObject, IDataServiceObject, IVideoServer
    {
        /// <summary>
        /// The base Initialize runs last, so it sees the ports and protocol already set here.
        /// </summary>
        protected override void Initialize(bool loadContainer)
        {
            // Only objects in the New state get the default ports 554 and 80; objects in any other
            // state keep their stored ports.
            if (base.State == ObjectState.New) {
                base.LivePort = 554;
                base.RemotePort = 80;
            }
            // This assignment sits outside the state check, so every initialization, including one
            // of a loaded object, resets the protocol to VideoEdge.
            base.VideoProtocolEnum = VideoProtocolType.VideoEdge;
            base.Initialize(loadContainer);
        }
        /// <summary>
        /// Checks IPAddress in stages and throws a DataServiceException with reason code
        /// INVALID_INPUT on the first failure; the throws differ only in their key string,
        /// IPAddressCannotBeEmpty or IPAddressNotValid.
        /// </summary>
        private void ValidateIPAddress()
        {
            // Both null and the empty string fail here, before Uri.CheckHostName sees the value.
            if (string.IsNullOrEmpty(this.IPAddress)) {
                throw new DataServiceException("IPAddressCannotBeEmpty", typeof (VideoServer)) { ReasonCode = DataServiceLayerExceptionCode.INVALID_INPUT };
            }
            // Uri.CheckHostName only classifies the string's syntax, for example as an IPv4 or
            // IPv6 address or a DNS name such as camera01; it does no network lookup.
            UriHostNameType type = Uri.CheckHostName(this.IPAddress);
            // Unknown means the string is neither an address nor a valid host name, so it is
            // rejected outright.
            if (type == UriHostNameType.Unknown) {
                throw new DataServiceException("IPAddressNotValid", typeof (VideoServer)) { ReasonCode = DataServiceLayerExceptionCode.INVALID_INPUT };
            }
            // Only IPv4 results get a second parse; IPv6 and host-name results fall through and
            // return without further checks, so a host name such as camera01 passes.
            if (type == UriHostNameType.IPv4) {
                try {
                    // The parsed result is discarded, and only a thrown exception matters here.
                    System.Net.IPAddress.Parse(this.IPAddress);
                    return;
                }
                catch (FormatException) {
                    // A FormatException and, in the catch below, any other exception both become
                    // the same IPAddressNotValid error.
                    throw new DataServiceException("IPAddressNotValid", typeof (VideoServer)) { ReasonCode = DataServiceLayerExceptionCode.INVALID_INPUT };
                }
                catch (Exception) {
                    throw new DataServiceException("IPAddressNotValid", typeof (VideoServer)) { ReasonCode = DataServiceLayerExceptionCode.INVALID_INPUT };
                }
            }
        }

        /// <summary>
        /// Each flag below is persisted as a nullable, non-indexed DbType.Boolean and uses a check
        /// box control; this tooltip key is spelled as the resource property
        /// VideoEdge4VideoServerHarDriveFailureToolTipText.
        /// </summary>
        [PersistentProperty("HardDriveFailure", System.Data.DbType.Boolean, Nullable = true, IsIndex = false), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true), ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerHarDriveFailureToolTipText"), UserSelectable(UserSelectableParams.False)]
        public virtual bool HardDriveFailure
        {
            // The indexer yields null when HardDriveFailure was never stored, and the getter reads
            // that as false, so an unset flag and a false flag look the same to callers.
            get {
                object val = this["HardDriveFailure"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            // The setter uses the same key as the getter and as the PersistentProperty name.
            set {
                this["HardDriveFailure"] = value;
            }
        }

        [PersistentProperty("Rebooted", System.Data.DbType.Boolean, Nullable = true, IsIndex = false), ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerRebootedToolTipText"), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Rebooted
        {
            get {
                object val = this["Rebooted"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["Rebooted"] = value;
            }
        }

        [ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerRAIDDegradingToolTipText"), PersistentProperty("RAIDDegrading", System.Data.DbType.Boolean, Nullable = true, IsIndex = false), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool RAIDDegrading
        {
            get {
                object val = this["RAIDDegrading"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["RAIDDegrading"] = value;
            }
        }

        /// <summary>
        /// The tooltip key is spelled as the resource property
        /// VideoEdge4VideoServerSwithedToBackupServerToolTipText.
        /// </summary>
        [UserSelectable(UserSelectableParams.False), ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerSwithedToBackupServerToolTipText"), PersistentProperty("SwitchedToBackupServer", System.Data.DbType.Boolean, Nullable = true, IsIndex = false), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool SwitchedToBackupServer
        {
            get {
                object val = this["SwitchedToBackupServer"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["SwitchedToBackupServer"] = value;
            }
        }

        [PersistentProperty("FailoverOccurred", System.Data.DbType.Boolean, Nullable = true, IsIndex = false), ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerFailoverOccurredToolTipText"), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool FailoverOccurred
        {
            get {
                object val = this["FailoverOccurred"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["FailoverOccurred"] = value;
            }
        }

        [ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerOverheatingToolTipText"), PersistentProperty("Overheating", System.Data.DbType.Boolean, Nullable = true, IsIndex = false), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
        public virtual bool Overheating
        {
            get {
                object val = this["Overheating"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["Overheating"] = value;
            }
        }

        /// <summary>
        /// Monitor is stored like the other flags; VE4ServerMonitorState does not read it.
        /// </summary>
        [PersistentProperty("Monitor", System.Data.DbType.Boolean, Nullable = true, IsIndex = false), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true), ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerMonitorToolTipText")]
        public virtual bool Monitor
        {
            get {
                object val = this["Monitor"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["Monitor"] = value;
            }
        }

        /// <summary>
        /// Unlike the seven flags above it, IsSecureConnection and IsWanMode declare DefaultValue
        /// false in PersistentProperty; the getter reads a missing value as false either way.
        /// </summary>
        [ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerIsSecureConnectionToolTipText"), UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true), PersistentProperty("IsSecureConnection", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false), UserSelectable(UserSelectableParams.False)]
        public virtual bool IsSecureConnection
        {
            get {
                object val = this["IsSecureConnection"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["IsSecureConnection"] = value;
            }
        }

        [PersistentProperty("IsWanMode", DbType.Boolean, Nullable=true, IsIndex=false, DefaultValue=false), ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerIsWanModeToolTipText"), UserSelectable(UserSelectableParams.False), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch=true)]
        public virtual bool IsWanMode
        {
            get {
                object val = this["IsWanMode"];
                if (val == null) {
                    return false;
                }
                return (bool) val;
            }
            set {
                this["IsWanMode"] = value;
            }
        }

        /// <summary>
        /// Returns the VideoEdge4 server state type rather than a base state, and reads exactly the
        /// three names listed in PropertyCacheEnabled.
        /// </summary>
        [PropertyCacheEnabled("Enabled,Online,VideoServerAlarm"), MonitorState, NoAuditDetail(NoAuditDetailAttributeOptions.Add | NoAuditDetailAttributeOptions.Edit | NoAuditDetailAttributeOptions.Delete), ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerMonitorStateToolTipText")]
        public VideoEdge4VideoServerMonitorState VE4ServerMonitorState {
            // Disabled always maps to Unknown, whatever the connection state. An offline server
            // maps to Offline unless its alarm says it is back Online. Every online server, and an
            // offline server with an Online alarm, map to Online.
            get {
                if (!Enabled) {
                    return VideoEdge4VideoServerMonitorState.Unknown;
                }
                if (!Online && VideoServerAlarm != VideoServerAlarm.Online) {
                    return VideoEdge4VideoServerMonitorState.Offline;
                }
                return VideoEdge4VideoServerMonitorState.Online;
            }
        }
    }
}
