/*
 * Describes the NetVideoActivity journal type. It ties the type to NetVideoActivityFormat as its
 * format base and to the Resources set of the assembly that holds it.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System;
    using LanneDex.CrossFire.Common.Shared;
    using System.Diagnostics.CodeAnalysis;

    public class NetVideoActivity : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get
            {
                return typeof(NetVideoActivityFormat);
            }
        }

        public override string Name
        {
            get
            {
                // Name follows the runtime type, so a subclass reports its own class name.
                return this.GetType().Name;
            }
        }

        public override string ResourceName
        {
            get
            {
                return this.GetType().Assembly.GetName().Name + ".Resources";
            }
        }
    }
}
