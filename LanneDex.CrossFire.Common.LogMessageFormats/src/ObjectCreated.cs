/*
 * Describes the object-created audit log type, linking it to ObjectCreatedFormatBase formats and
 * deriving its name and resource set name at run time.
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectCreated : AuditLogTypeBase
    {
        public override Type FormatBaseType => typeof(ObjectCreatedFormatBase);

        public override string Name => GetType().Name;

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Resources";
    }
}
