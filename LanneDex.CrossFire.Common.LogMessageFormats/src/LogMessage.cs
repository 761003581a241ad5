/*
 * Describes the LogMessage journal type. It names LogMessageFormat as the base type of its
 * formats, reports its runtime class name as Name, and points at the Resources set of its own
 * assembly.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System;

    using Shared;

    public class LogMessage : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get
            {
                return typeof(LogMessageFormat);
            }
        }

        public override string Name
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public override string ResourceName
        {
            get
            {
                // For an assembly named A this gives A.Resources.
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
