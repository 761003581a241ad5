/*
 * Describes the SystemError journal type. It ties the type to SystemErrorFormat as its format base
 * and to the Resources set of its own assembly.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System;

    using Shared;

    public class SystemError : JournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get
            {
                return typeof(SystemErrorFormat);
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
