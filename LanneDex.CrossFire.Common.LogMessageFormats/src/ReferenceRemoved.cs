/*
 * Describes the reference-removed audit log type, linking it to ReferenceRemovedFormatBase formats
 * and deriving its name and resource set name at run time.
 */
using System;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    public class ReferenceRemoved : AuditLogTypeBase
    {
        public override Type FormatBaseType => typeof(ReferenceRemovedFormatBase);

        public override string Name => GetType().Name;

        public override string ResourceName => GetType().Assembly.GetName().Name + ".Resources";
    }
}
