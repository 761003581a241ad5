/*
 * Describes the object-changed audit log type, linking it to ObjectChangedFormatBase formats and
 * deriving its name and resource set name at run time.
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ObjectChanged : AuditLogTypeBase
    {
        public override Type FormatBaseType => typeof(ObjectChangedFormatBase);

        public override string Name => GetType().Name;

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Resources";
    }
}
