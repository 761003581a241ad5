using LanneDex.CrossFire.Common.DataServiceLayer;
using System;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// The journal log type for SIAC user related operations.
    /// </summary>
    public class JournalStillImageCapture : CoreJournalLogTypeBase
    {
        /// <summary>
        /// Entries of this log type are formatted by JournalStillImageCaptureFormat and the classes
        /// derived from it.
        /// </summary>
        public override Type FormatBaseType
        {
            get { return typeof(JournalStillImageCaptureFormat); }
        }

        public override string Name
        {
            // The log type name is the runtime class name, so renaming the class changes the
            // stored name.
            get { return this.GetType().Name; }
        }

        public JournalStillImageCapture()
        { 
        }
    }
}
