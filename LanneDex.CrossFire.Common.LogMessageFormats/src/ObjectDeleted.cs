/*
 * Describes the object-deleted audit log type, linking it to ObjectDeletedFormatBase formats and
 * deriving its name and resource set name at run time.
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectDeleted : AuditLogTypeBase
    {
        public override Type FormatBaseType => typeof(ObjectDeletedFormatBase);

        public override string Name => GetType().Name;

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Resources";
    }
}
