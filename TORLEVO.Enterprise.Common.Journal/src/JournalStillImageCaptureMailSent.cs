using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Linq;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// The journal format for a still image being sent via e-mail.
    /// </summary>
    public class JournalStillImageCaptureMailSent : JournalStillImageCaptureFormat
    {
        /// <summary>
        /// This constructor allows the derived type to be created but the BuildJournalMessage will not be called. 
        /// BuildJournalMessage will be called with a journal log type is constructed.
        /// </summary>
        public JournalStillImageCaptureMailSent()
        { 
        }

        /// <summary>
        /// The operator and workstation objects must not be null, since each is read by "Name"
        /// below.
        /// </summary>
        public JournalStillImageCaptureMailSent(CoreDSO operatorName, CoreDSO workstationName, string recorderName, string cameraName, string senderEmailAddress, string recipientEmailAddress, string streamDateTime)
        {
            List<CoreDSO> objects = new List<CoreDSO>() { 
				operatorName, 
				workstationName
			};

            // Camera comes before recorder here, as in the printed entry.
            // The default text labels {2} as the camera and {3} as the place it was captured on.
            List<object> rawObjects = new List<object>() {
                (operatorName["Name"]).ToString(),
                (workstationName["Name"]).ToString(),     
                cameraName,
                recorderName,
                senderEmailAddress,
                recipientEmailAddress,
                streamDateTime,
            };

            // The seven raw values line up one to one with the seven tags and with placeholders
            // {0} to {6}.
            BuildJournalMessage(objects, rawObjects);
        }

        /// <summary>
        /// Printed message Id. 
        /// </summary>
        public override int MessageId
        {
            get { return 1; }
        }

        /// <summary>
        /// Key used to look up translated message.
        /// </summary>
        public override string FormatKey
        {
            // If this key has no translation, the default string below is used.
            get { return "JournalStillImageAddInImageEmailed"; }
        }

        /// <summary>
        /// Default format string to be used when the key message is not found.
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "Operator '{0}' on {1} has sent a still image from camera {2} on {3} via email from '{4}' to '{5}'. The date and time of the stream was {6}."; }
        }

        /// <summary>
        /// List of defined tags to translate in the logged message.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get {
                // The tag order must match the raw value order. Only the operator and workstation
                // allow optional or multiple translation.
                return new List<FormatTagData>() {
					new FormatTagData(TAG_Operator, LogFormatTranslationOptions.IsTranslationOptional | LogFormatTranslationOptions.IsMultipleTranslationAllowed),
					new FormatTagData(TAG_Workstation, LogFormatTranslationOptions.IsTranslationOptional | LogFormatTranslationOptions.IsMultipleTranslationAllowed),    
					new FormatTagData(TAG_Camera, LogFormatTranslationOptions.None),
					new FormatTagData(TAG_Recorder, LogFormatTranslationOptions.None),
					new FormatTagData(TAGSenderEmailAddress, LogFormatTranslationOptions.None),
                    new FormatTagData(TAGRecipientEmailAddress, LogFormatTranslationOptions.None),
					new FormatTagData(TAGEventDateTime, LogFormatTranslationOptions.None),
				}.ToArray();
            }
        }
    }
}
