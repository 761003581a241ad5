/*
 * Journal log type for system errors. It ties entries to SystemErrorFormat, takes its name from
 * its runtime class and reads resources from that class's assembly.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// The journal log type for System related operations.
    /// </summary>
    public class JournalSystemError : CoreJournalLogTypeBase
    {
        public override Type FormatBaseType
        {
            get { return typeof(SystemErrorFormat); }
        }

        public override string Name
        {
            get { return this.GetType().Name; }
        }

        public override string ResourceName
        {
            // Builds the resource base name as the assembly's simple name followed by
            // ".Properties.Resources".
            get { return this.GetType().Assembly.GetName().Name + ".Properties.Resources"; }
        }

        public JournalSystemError()
        { 
        }
    }
}
