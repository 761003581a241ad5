using LanneDex.CrossFire.Common.Shared;
using System;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    /// <summary>
    /// Manual Action Log data class
    /// </summary>
    public class ManualAction : JournalLogTypeBase
    {
        /// <summary>
        /// Gets FormatBaseType
        /// </summary>
        public override Type FormatBaseType
        {
            get { return typeof(ManualActionFormat); }
        }

        /// <summary>
        /// Gets Name
        /// </summary>
        public override string Name
        {
            // Uses the runtime type, so subclasses report their own name.
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Gets ResourceName
        /// </summary>
        public override string ResourceName
        {
            // Built from the declaring assembly's simple name, so a subclass in another assembly
            // looks up resources there; the base name must match that assembly's embedded resource
            // root.
            get { return this.GetType().Assembly.GetName().Name + ".Resources"; }
        }
    }
}
