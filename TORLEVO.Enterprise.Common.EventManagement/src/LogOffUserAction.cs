/*
 * Carries the workstation and operator identifiers for a log-off action in the base indexer,
 * without a PersistentClass or PersistentProperty attribute. Both properties are marked to leave
 * no audit detail on create, modify or delete.
 */
namespace TORLEVO.Enterprise.Common.EventManagement
{
    using System;
    using System.Runtime.Serialization;
    using LanneDex.CrossFire.Common.Core;

    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    [System.CLSCompliantAttribute(false)]
    public class LogOffUserAction : CoreActionItem
    {
        public LogOffUserAction() { }

        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify | NoAuditDetailAttributeOptions.Delete)]
        public virtual Guid WorkstationGUID
        {
            // An unset value reads as Guid.Empty, so callers cannot tell it apart from an
            // explicitly empty GUID.
            get => this["WorkstationGUID"] == null ? Guid.Empty : (Guid)this["WorkstationGUID"];
            set => this["WorkstationGUID"] = value;
        }
        
        [NoAuditDetail(NoAuditDetailAttributeOptions.Create | NoAuditDetailAttributeOptions.Modify | NoAuditDetailAttributeOptions.Delete)]
        public virtual Guid OperatorGUID
        {
            get => this["OperatorGUID"] == null ? Guid.Empty : (Guid)this["OperatorGUID"];
            set => this["OperatorGUID"] = value;
        }
    }
}
