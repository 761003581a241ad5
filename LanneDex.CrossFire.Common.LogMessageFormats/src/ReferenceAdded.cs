/*
 * Describes the reference-added audit log type, linking it to ReferenceAddedFormatBase formats and
 * deriving its name and resource set name at run time.
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ReferenceAdded : AuditLogTypeBase
    {
        public override Type FormatBaseType => typeof(ReferenceAddedFormatBase);

        public override string Name => GetType().Name;

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Resources";
    }
}
