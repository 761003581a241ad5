using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Slots of an object's audit log information (the array ObjectAuditInfo returns), under the
    /// names DocumentContents gives them: the object's own identity is the primary one, its
    /// parent's the secondary one (as AuditLogExtensions.AppendParentInfo moves them).
    /// </summary>
    public static class JournalObjectIndex
    {
        public const int ObjectID = (int)AuditLogMessageItems.ObjectGUID;
        public const int ObjectName = (int)AuditLogMessageItems.FormatterID;
        public const int ObjectType = (int)AuditLogMessageItems.PrimaryObjectType;
        public const int ObjectTypeKey = (int)AuditLogMessageItems.PrimaryObjectIdentity;
        public const int SpecificName = (int)AuditLogMessageItems.PrimaryObjectName;
        public const int ObjectPartitionId = (int)AuditLogMessageItems.PrimaryPartitionID;
        public const int ParentObjectType = (int)AuditLogMessageItems.SecondaryObjectType;
        public const int ParentObjectTypeKey = (int)AuditLogMessageItems.SecondaryObjectIdentity;
        public const int ParentObjectID = (int)AuditLogMessageItems.SecondaryObjectName;
        public const int ParentObjectPartitionId = (int)AuditLogMessageItems.SecondaryPartitionID;
    }
}
