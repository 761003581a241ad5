using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Journal format for SIAC related operations
    /// </summary>
    public class JournalStillImageCaptureFormat : CoreMessageFormatBase
    {
        #region tagNames

        // Tag for operator name
        public const string TAG_Operator = "Operator";
        
        // Tag for workstation name
        public const string TAG_Workstation = "Workstation";
        
        // Tag for camera name
        public const string TAG_Camera = "Camera";

        // Tag for recorder name
        public const string TAG_Recorder = "Recorder";
        
        // Tag for sender's e-mail address
        public const string TAGSenderEmailAddress = "SenderEmailAddress";

        // Tag for recipient's e-mail address
        public const string TAGRecipientEmailAddress = "RecipientEmailAddress";
        
        // Tag for event date time
        public const string TAGEventDateTime = "EventDateTime";

        #endregion

        /// <summary>
        /// Constraint contructor to allow the messageformatbase constructor of the derived message format to be called 
        /// when the journal log type is constructed.
        /// </summary>
        public JournalStillImageCaptureFormat()
        {
        }
    }
}
