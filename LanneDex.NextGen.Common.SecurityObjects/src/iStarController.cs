/*
 * Describes an iStar controller record for the client and data-service layers. It supplies the
 * iStar board, input and reader types and the extra card-format features. It also wraps stored
 * integer IDs (partition, offline group, card format, cluster, time zone) as ObjectKey values for
 * selection controls, mapping null or out-of-range values to fallbacks. Related records are
 * fetched through ClientServerConnection.Instance: the parent cluster is cached in _cluster, and
 * the certificate ID in _certificateID once a lookup finds one. ClusterIPAddressFamily reaches the
 * cluster's primary controller through Cluster, and MonitorState folds the enabled flag,
 * communication, panel and online states into one monitor value by fixed priority.
 */
namespace LanneDex.NextGen.Common.SecurityObjects
{
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using System;
    using System.Diagnostics;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Runtime.InteropServices;

    public partial class iStarController : Controller, IHardwareObject, IActionable, CrossFire.Common.DataServiceLayer.Import.IImportable, CrossFire.Common.DataServiceLayer.Import.IImportableEntity, IiStarController
    {
        /// <summary>
        /// Cached result of the CertificateID lookup; 0 means nothing is cached yet, so a lookup
        /// that finds no certificate is repeated on the next read.
        /// </summary>
        private int _certificateID;
        /// <summary>
        /// Marked DataMember, so this array takes part in data-contract serialization with the
        /// object.
        /// </summary>
        [DataMember]
        private int[] _PIMReaders;
        private iStarController.CommunicationRoles _communicationRole;
        private iSTARBoardTypes _UltraACMBoardType;
        private bool _loadContainer;
        /// <summary>
        /// Cache behind the Cluster property; it is refilled only while it is null or its ObjectKey
        /// is null.
        /// </summary>
        private IDataServiceObject _cluster;
        /// <summary>
        /// Backing field for UpdateFromCluster; DataMember makes it travel with the serialized
        /// object.
        /// </summary>
        [DataMember]
        private bool _updateFromCluster;

        /// <summary>
        /// Each of these overrides supplies the iStar-specific type in place of the Controller base
        /// type.
        /// </summary>
        public override Type BoardType
        {
            get
            {
                return typeof(iStarBoard);
            }
        }

        public override Type InputType
        {
            get
            {
                return typeof(iStarInput);
            }
        }

        public override Type ReaderType
        {
            get
            {
                return typeof(iStarReader);
            }
        }

        /// <summary>
        /// A new array is built on each read, so callers may change the returned array without
        /// affecting later reads.
        /// </summary>
        public override Type[] BoardTypesThatDisallowOutputTriggersFromCommFail_TamperInputs
        {
            get
            {
                return new Type[] { typeof(iStarOutputBoard), typeof(iStarReader) };
            }
        }

        public override string ControllerName
        {
            get
            {
                // Builds a key of the form "<enum type name>_<member name>", e.g.
                // "ControllerTypes_X" when ControllerType is the member named X. Enum.GetName
                // returns null for an undefined value, which leaves the key ending in an
                // underscore.
                string resourceId = string.Format("{0}_{1}", typeof(ControllerTypes).Name, Enum.GetName(typeof(ControllerTypes), this.ControllerType));
                return CoreUtilities.GetTranslatedStringFromResourceId(typeof(ControllerTypes), resourceId);
            }
        }

        public override ControllerCardFormatSupport SupportedCardFormatExtraFeatures
        {
            get
            {
                // A bitwise OR keeps every flag the base class reports and adds custom formats,
                // large card numbers and extended fields.
                return base.SupportedCardFormatExtraFeatures | ControllerCardFormatSupport.CustomFormats | ControllerCardFormatSupport.LargeCardNumbers | ControllerCardFormatSupport.ExtendedFields;
            }
        }

        [UserSelectable(UserSelectableParams.Selectable), Configurable(ConfigurableParams.Import | ConfigurableParams.Export), ToolTipText(typeof(iStarController), "PartitionToolTipText"), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false), PropertyCacheEnabled("PartitionID"), NoAuditDetail(NoAuditDetailAttributeOptions.UpdateOperationOnly | NoAuditDetailAttributeOptions.DeleteOperationOnly)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Any ID below 1 (0 or negative) is shown as key value 0, so the selection control
                // sees one value for "no partition".
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(CrossFire.Common.Objects.Partition), 0);
                }
                return new ObjectKey(typeof(CrossFire.Common.Objects.Partition), this.PartitionID);
            }
            set
            {
                // A null key, or one without values, does not clear the partition. It falls back
                // to the application server's default partition, which makes the server a
                // dependency of this setter.
                if ((value == null) || (value.Values == null) || (value.Values[0] == null))
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }

        [UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false), UserSelectable(UserSelectableParams.Selectable, MinimumSupportedVersion="2.5.0.0"), PropertyCacheEnabled("OfflineModePersonnelGroupID"), ToolTipText(typeof(Credential), "iStarControllerOfflineModePersonnelGroupKeyToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.UpdateOperationOnly | NoAuditDetailAttributeOptions.DeleteOperationOnly)]
        public ObjectKey OfflineModePersonnelGroupKey
        {
            get
            {
                // Only negative IDs are mapped to 0; an ID of 0 passes through unchanged, giving
                // the same key either way.
                if (this.OfflineModePersonnelGroupID < 0)
                {
                    return new ObjectKey(typeof(Group), 0);
                }
                return new ObjectKey(typeof(Group), this.OfflineModePersonnelGroupID);
            }
            set
            {
                // A null key or null Values array resets the ID to 0 rather than leaving the old
                // value in place.
                if ((value != null) && (value.Values != null))
                {
                    this.OfflineModePersonnelGroupID = (int)value.Values[0];
                }
                else
                {
                    this.OfflineModePersonnelGroupID = 0;
                }
            }
        }

        [UserSelectable(UserSelectableParams.Selectable, MinimumSupportedVersion="2.5.0.0"), UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch=false), ToolTipText(typeof(Credential), "iStarControllerCardFormatKeyTipText"), PropertyCacheEnabled("CardFormatID"), NoAuditDetail(NoAuditDetailAttributeOptions.UpdateOperationOnly | NoAuditDetailAttributeOptions.DeleteOperationOnly)]
        public ObjectKey CardFormatKey
        {
            get
            {
                // Same mapping as the offline group key: negative IDs become key value 0.
                if (this.CardFormatID < 0)
                {
                    return new ObjectKey(typeof(CardFormat), 0);
                }
                return new ObjectKey(typeof(CardFormat), this.CardFormatID);
            }
            set
            {
                if ((value != null) && (value.Values != null))
                {
                    this.CardFormatID = (int)value.Values[0];
                }
                else
                {
                    this.CardFormatID = 0;
                }
            }
        }

        [UserInterfaceProperty(QuickSearch=false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"), PropertyCacheEnabled("ClusterID"), UserSelectable(UserSelectableParams.Selectable), ToolTipText(typeof(iStarController), "iStarControllerClusterKeyToolTipText"), Configurable(ConfigurableParams.Configurable)]
        public virtual ObjectKey ClusterKey
        {
            get
            {
                // Reads ClusterID through the property indexer so that a null stored value yields
                // key value 0 instead of failing on an unboxing cast.
                return new ObjectKey(typeof(Cluster), new object[] { (this["ClusterID"] == null) ? 0 : this["ClusterID"] });
            }
            set
            {
                // Both a null key and a key without values set ClusterID to 0.
                if (value != null)
                {
                    if (value.Values != null) this.ClusterID = (int)value.Values[0];
                    else
                        this.ClusterID = 0;
                }
                else
                    this.ClusterID = 0;
            }
        }

        public IDataServiceObject Cluster
        {
            get
            {
                // Lookup happens lazily on first read and is cached afterwards. With ClusterID 0
                // nothing is looked up and null is returned.
                if ((this._cluster == null) || (this._cluster.ObjectKey == null))
                {
                    try
                    {
                        if (ClusterID > 0)
                        {
                            var searchKey = new ObjectKey(typeof(Cluster), ClusterID);
                            this._cluster = ClientServerConnection.Instance.FindObject(searchKey, false) as IDataServiceObject;
                        }
                        else if (ClusterID < 0)
                        {
                            // This exception is caught by the handler below and rethrown wrapped,
                            // so callers always receive the outer "Bad cluster id" exception for a
                            // negative ID.
                            throw new DataServiceException("Bad cluster id");
                        }
                    }
                    catch (DataServiceException ex)
                    {
                        throw new DataServiceException("Bad cluster id", ex);
                    }
                }
                // Returns the cached object, which is null when ClusterID is 0 or the lookup found
                // nothing.
                return this._cluster;
            }
            set
            {
                this._cluster = value;
            }
        }

        public IPAddressFamily ClusterIPAddressFamily
        {
            get
            {
                // Stays Unspecified when there is no cluster, no primary controller can be found,
                // or a data-service error occurs.
                IPAddressFamily defaultFamily = IPAddressFamily.Unspecified;
                Cluster parentCluster = this.Cluster as Cluster;
                if (parentCluster != null)
                {
                    // When the cluster names its primary controller, that controller's mode is
                    // used directly; otherwise the primary is found from the cluster's
                    // communication methods.
                    if (parentCluster.PrimaryControllerID > 0)
                    {
                        if (parentCluster.PrimaryControllerID == this.ObjectID)
                        {
                            // This controller is the primary, so its own mode is read without a
                            // lookup. Unspecified is promoted to AlwaysIPV4, so a primary found
                            // here never yields Unspecified.
                            defaultFamily = this.CommunicationMode == IPAddressFamily.Unspecified ? IPAddressFamily.AlwaysIPV4 : this.CommunicationMode;
                        }
                        else
                        {
                            var primaryController = ClientServerConnection.Instance.FindObject(typeof (iStarController), parentCluster.PrimaryControllerID) as iStarController;
                            if (primaryController != null)
                            {
                                defaultFamily = primaryController.CommunicationMode == IPAddressFamily.Unspecified ? IPAddressFamily.AlwaysIPV4 : primaryController.CommunicationMode;
                            }
                        }
                    }
                    else
                    {
                        // Selects the cluster's communication methods whose OrderQualifier is 1
                        // and fetches only their ControllerID column.
                        const string whereClause = "ClusterID = ? and OrderQualifier = ?";
                        var whereClauseArgs = new object[] { this.ClusterID, 1 };

                        IDataServiceCollection commMethodCollection = null;
                        try
                        {
                            commMethodCollection =
                                ClientServerConnection.Instance.FindCollection(
                                    typeof (CommMethod),
                                    whereClause,
                                    whereClauseArgs,
                                    new[] {"ControllerID"}) as IDataServiceCollection;
                            if (commMethodCollection != null)
                            {
                                // The owner is taken as primary only when exactly one row matches;
                                // zero or several rows leave the result Unspecified.
                                if (commMethodCollection.Count == 1)
                                {
                                    var primaryControllerId = ((CommMethod) commMethodCollection[0]).ControllerID;
                                    var primaryController =
                                        ClientServerConnection.Instance.FindObject(typeof (iStarController), primaryControllerId, false) as
                                        IiStarController;
                                    if (primaryController != null)
                                    {
                                        defaultFamily = primaryController.CommunicationMode == IPAddressFamily.Unspecified ? IPAddressFamily.AlwaysIPV4 : primaryController.CommunicationMode;
                                    }
                                }
                            }
                        }
                        catch (DataServiceException dse)
                        {
                            // Errors are traced and swallowed, so the getter returns Unspecified
                            // instead of throwing.
                            Utilities.XFFormattedTrace(iStarController._traceSwitch, TraceLevel.Error, "Error getting Master IP Address Family: {0}", dse.Message);
                        }
                        finally
                        {
                            // The collection is disposed on every path, including after an
                            // exception.
                            if (commMethodCollection != null)
                            {
                                commMethodCollection.Dispose();
                            }
                        }
                    }
                }

                return defaultFamily;
            }
        }

        public string ClusterName
        {
            get
            {
                if (this.ClusterKey != null)
                {
                    // Looks the cluster up again by ClusterID instead of using the cached Cluster
                    // property; an unknown ID yields an empty name.
                    IDataServiceObject clusterObject = ClientServerConnection.Instance.FindObject(typeof(Cluster), this.ClusterID, false) as IDataServiceObject;
                    if (clusterObject != null)
                    {
                        return (string)clusterObject.Property["Name"];
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
        }

        public bool UpdateFromCluster
        {
            get
            {
                // Plain accessor for the serialized flag; nothing in this class reads it.
                return this._updateFromCluster;
            }
            set
            {
                this._updateFromCluster = value;
            }
        }

        [UserSelectable(UserSelectableParams.Selectable), UserInterfaceProperty(QuickSearch=false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"), PropertyCacheEnabled("TimeZone"), ToolTipText(typeof(iStarController), "iStarControllerTimeZoneKeyToolTipText"), NoAuditDetail(NoAuditDetailAttributeOptions.UpdateOperationOnly | NoAuditDetailAttributeOptions.DeleteOperationOnly)]
        public virtual ObjectKey TimeZoneKey
        {
            get
            {
                // int.MinValue is mapped to key value 0, so that value never appears as a
                // time-zone key.
                if (this.TimeZone == -2147483648)
                {
                    return new ObjectKey(typeof(CrossFire.Common.Objects.TimeZone), 0);
                }
                return new ObjectKey(typeof(CrossFire.Common.Objects.TimeZone), this.TimeZone);
            }
            set
            {
                // A null key or null Values array is ignored and leaves TimeZone unchanged.
                // Convert.ToInt32 with invariant culture accepts boxed numeric types or numeric
                // strings as well as int.
                if ((value != null) && (value.Values != null))
                {
                    this.TimeZone = Convert.ToInt32(value.Values[0], NumberFormatInfo.InvariantInfo);
                }
            }
        }

        public IDataServiceObject Parent
        {
            get
            {
                // Reading Parent goes through the Cluster getter, so it can trigger a lookup and
                // throw the same DataServiceException.
                return this.Cluster;
            }
        }

        [ToolTipText(typeof(iStarController), "iStarControllerMonitorStateToolTipText"), UserInterfaceProperty(QuickSearch=false, ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox"), MonitorState, PropertyCacheEnabled("Enabled, CommunicationStateStatus,PanelStateStatus,OnlineStatus"), UserSelectable(UserSelectableParams.Selectable), NoAuditDetail(NoAuditDetailAttributeOptions.UpdateOperationOnly | NoAuditDetailAttributeOptions.DeleteOperationOnly)]
        public IStarControllerMonitorState MonitorState
        {
            get
            {
                // The enabled check precedes every state check, so a disabled controller reports
                // Disabled whatever its link or panel state.
                if (!Enabled)
                     return IStarControllerMonitorState.Disabled;

                // The checks run in a fixed priority and the first match wins, so their order
                // decides the reported state. For example, a panel that has lost communication
                // with the host (ResetComm) reports CommFail whatever its other states. Moving a
                // block changes what the monitor shows for controllers with overlapping link and
                // panel states.
                if ((CommunicationStateStatus == iStarCommState.iStarCommLoss) ||
                    (PanelStateStatus == PanelState.ResetComm))
                {
                    return IStarControllerMonitorState.CommFail;
                }

                // The out-of-threshold checks come after the comm-loss checks, so a lost connection
                // is never reported as merely Unknown.
                if ((CommunicationStateStatus == iStarCommState.OutThreshold) ||
                    (PanelStateStatus == PanelState.OutThreshold))
                {
                    return IStarControllerMonitorState.Unknown;
                }

                // A pending mode change is reported ahead of a password or challenge failure.
                if (PanelStateStatus == PanelState.ModePending)
                {
                    return IStarControllerMonitorState.ModePending;
                }

                // A refused password leaves the host unable to talk to the controller.
                if ((CommunicationStateStatus == iStarCommState.iStarCommPasswordFail) ||
                    (PanelStateStatus == PanelState.ChallengeFailed))
                {
                    return IStarControllerMonitorState.CommFail;
                }

                // An OnlineStatus of Offline is only reached after the connection, threshold, mode
                // and challenge checks have all failed to match.
                if ((CommunicationStateStatus == iStarCommState.TerminatingCommunication) ||
                    (CommunicationStateStatus == iStarCommState.Closed) ||
                    (OnlineStatus == OnlineStatus.Offline))
                {
                    return IStarControllerMonitorState.CommFail;
                }

                // Booting, online maintenance, discontinued and restoring links all share the
                // BeingBooted monitor state.
                if ((PanelStateStatus == PanelState.BeingBooted) ||
                    (PanelStateStatus == PanelState.UnderOnlineMaintenance) ||
                    (CommunicationStateStatus == iStarCommState.Discontinue ) ||
                    (CommunicationStateStatus == iStarCommState.Restoring ))
                {
                    return IStarControllerMonitorState.BeingBooted;
                }

                // The three smart-card checks run from most specific to least: line-secure
                // pending, then pending, then line-secure.
                if ((PanelStateStatus == PanelState.SmartCardLineSecureModePending) ||
                    (CommunicationStateStatus == iStarCommState.SCPendingSmartCardLineSecure))
                {
                    return IStarControllerMonitorState.SCPendingSmartCardLineSecure;
                }

                if ((PanelStateStatus == PanelState.SmartCardPending) ||
                    (CommunicationStateStatus == iStarCommState.SCPending))
                {
                    return IStarControllerMonitorState.SCPending;
                }

                if ((PanelStateStatus == PanelState.SmartCardLineSecure) ||
                    (CommunicationStateStatus == iStarCommState.SCLineSecure))
                {
                    return IStarControllerMonitorState.SCLineSecure;
                }

                // UI-offline is checked before the Online test, so an online controller in that
                // state reports UIOffline.
                if ((PanelStateStatus == PanelState.UIOffline) ||
                    (CommunicationStateStatus == iStarCommState.UIOffline))
                {
                    return IStarControllerMonitorState.UIOffline;
                }

                // Online is reported only when no link or panel condition above matched.
                if (OnlineStatus == OnlineStatus.Online)
                {
                    return IStarControllerMonitorState.Online;
                }

                // This is reached when Enabled is true but OnlineStatus is neither Offline nor
                // Online (an unset status reads as -1) and no other state matched.
                return IStarControllerMonitorState.Unknown;
            }
        }

        public int CertificateID
        {
            get
            {
                // Queries only while the cache is 0. The first enabled certificate row for this
                // controller's ObjectID supplies the cached key value.
                if (this._certificateID == 0)
                {
                    try
                    {
                        const string whereClause = "ControllerID = ? AND Enabled = 'True'";
                        var whereClauseArgs = new object[] { this.ObjectID };
                        IDataServiceObject dds = ClientServerConnection.Instance.FindObject(typeof(DigitalCertificate), whereClause, whereClauseArgs, false) as IDataServiceObject;
                        if (dds != null)
                        {
                            this._certificateID = (int)dds.ObjectKey.Values[0];
                        }
                    }
                    catch (DataServiceException)
                    {
                        // A data-service error returns 0 without caching, so the next read tries
                        // the query again.
                        return 0;
                    }
                }

                return this._certificateID;
            }
        }

        [PropertyCacheEnabled("ClusterID"), NoAuditDetail(NoAuditDetailAttributeOptions.UpdateOperationOnly | NoAuditDetailAttributeOptions.DeleteOperationOnly)]
        public Type ParentObjectType
        {
            get
            {
                // Any ClusterID other than -1, including 0, reports Cluster as the parent type.
                if (this.ClusterID != -1)
                {
                    return typeof(Cluster);
                }
                return null;
            }
            set
            {
            }
        }

        [NoAuditDetail(NoAuditDetailAttributeOptions.UpdateOperationOnly | NoAuditDetailAttributeOptions.DeleteOperationOnly), PropertyCacheEnabled("ClusterID")]
        public int ParentObjectID
        {
            get
            {
                return this.ClusterID;
            }
            set
            {
                // Writes straight through to ClusterID without touching the cached _cluster
                // object.
                this.ClusterID = value;
            }
        }
    }
}
