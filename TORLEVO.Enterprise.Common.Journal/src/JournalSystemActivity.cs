using System;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Journal type for system activity. It only accepts formats that derive from
    /// SystemActivityFormat.
    /// </summary>
    public class JournalSystemActivity : CoreJournalLogTypeBase
    {
        #region CrossFire Methods

        /// <summary>
        /// Every specialized Journal code must extend this class.
        /// Underlying property should point to the specific type of message format, to enforce a message format is given.
        /// </summary>
        public override Type FormatBaseType
        {
            get { return typeof(SystemActivityFormat); }
        }

        /// <summary>
        /// The Name of this journal. Journal name is used when subscribing.
        /// </summary>
        public override string Name
        {
            get
            {
                // Subscribers use the runtime class name as the journal name. Renaming or
                // subclassing this class therefore changes the name they must subscribe to.
                return this.GetType().Name;
            }
        }
        /// <summary>
        /// The resource name for this assembly. This should point to the non-language specific resource name.
        /// CrossFire.Server.Subsystem.Alarm.Properties.Resources, for instance.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                // This is built from the assembly's simple name. Renaming the assembly moves the
                // resource lookup, for example from "MyAsm" to "MyAsm.Properties.Resources".
                return this.GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
        #endregion

    }
}
