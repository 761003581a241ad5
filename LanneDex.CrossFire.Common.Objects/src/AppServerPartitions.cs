using System;
using System.Collections;
using TORLEVO.Enterprise.Common.Services;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.Serialization;

#if !SILVERLIGHT && !SYNC_CLIENT &&!SYNC_SERVER
using LanneDex.Shared.LdapImport.Api;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
#endif

namespace LanneDex.CrossFire.Common.Objects
{
#if !SILVERLIGHT    

    /// <summary>
    /// This object represents the partitions that a server is bound to.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ClassDescription(typeof(LanneDex.CrossFire.Common.Objects.AppServerPartitions), "AppServerPartitionsDescription")]
    [System.CLSCompliant(false)]
    [ObjectKeyTagProperties(new string[]{"AppServerID", "PartitionOwnedID"})]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionOwnedID", "ObjectID", "Name")]
#if !ACVSNETWORK
    [System.Runtime.InteropServices.Guid("fa5fe3c4-d143-46b3-ad76-78b333bb4ba4")]
#endif
    public class AppServerPartitions
        : CoreAppServerPartitions
    {
        #region Constructors
        /// <summary>
        /// Creates an instance of the AppServerPartitions Object
        /// </summary>
        public AppServerPartitions() : base()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Item: ObjectID has Type: System.Int32
        /// </summary>
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.AppServerPartitions), "AppServerPartitionsObjectIDToolTipText")]
        [Configurable(ConfigurableParams.Export)]
        public override int ObjectID
        {
            get
            {
				object result = this["ObjectID"];
                return result == null ? int.MinValue : (int)result;
            }
        }
        /// <summary>
        /// Item: AppServerID has Type: System.Int32
        /// </summary>
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.AppServerPartitions), "AppServerPartitionsAppServerIDToolTipText")]
        [Configurable(ConfigurableParams.Export)]
        public override int AppServerID
        {
            get
            {
				object result = this["AppServerID"];
                return result == null ? int.MinValue : (int)result;
                }
            set
            {
                this["AppServerID"] = value;
            }
        }
        /// <summary>
        /// Item: PartitionOwnedID has Type: System.Int32
        /// </summary>
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.AppServerPartitions), "AppServerPartitionsPartitionOwnedIDToolTipText")]
        [Configurable(ConfigurableParams.Export)]
        public override int PartitionOwnedID
        {
            get
            {
				object result = this["PartitionOwnedID"];
                return result == null ? int.MinValue : (int)result;
                }
            set
            {
                this["PartitionOwnedID"] = value;
            }
        }

        #endregion
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Since we do not send a "New" or "Delete" message for this child, only pass it back for a normal "update".
            if (this.Aggregate is ApplicationServer &&
                 this.State == ObjectState.Modified)
            {
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            else
            {
                return null;
            }
        }
    }
#endif
}
