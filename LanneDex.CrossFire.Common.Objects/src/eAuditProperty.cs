using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Slots of an object's audit log information (the array ObjectAuditInfo returns), under the
    /// names EventAssessLink gives them; each is the data service layer's AuditLogMessageItems
    /// slot it writes. The related object has no slot of its own: its name and GUID clear the
    /// secondary partition name and the incident GUID.
    /// </summary>
    public enum eAuditProperty
    {
        AuditAction = AuditLogMessageItems.EditOperation,
        ServerName = AuditLogMessageItems.ServerName,
        ServerEventTime = AuditLogMessageItems.ServerUTC,
        Parameters = AuditLogMessageItems.FormatterID,
        ObjectType = AuditLogMessageItems.PrimaryObjectType,
        ObjectGUID = AuditLogMessageItems.PrimaryObjectIdentity,
        ObjectName = AuditLogMessageItems.PrimaryObjectName,
        SubObjectType = AuditLogMessageItems.SecondaryObjectType,
        SubObjectGUID = AuditLogMessageItems.SecondaryObjectIdentity,
        SubObjectName = AuditLogMessageItems.SecondaryObjectName,
        SysObjectPartition = AuditLogMessageItems.PartitionID,
        ObjectPartitionID = AuditLogMessageItems.PrimaryPartitionID,
        SubObjectPartition = AuditLogMessageItems.SecondaryPartitionID,
        RelatedObjectName = AuditLogMessageItems.SecondaryPartitionName,
        RelatedObjectGUID = AuditLogMessageItems.IncidentGUID
    }
}
