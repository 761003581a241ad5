using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Linq;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// The journal format for a still image being printed.
    /// </summary>
    public class JournalStillImageCaptureImagePrinted : JournalStillImageCaptureFormat
    {
        /// <summary>
        /// This constructor allows the derived type to be created but the BuildJournalMessage will not be called. 
        /// BuildJournalMessage will be called with a journal log type is constructed.
        /// </summary>
        public JournalStillImageCaptureImagePrinted()
        { 
        }

        /// <summary>
        /// Takes plain strings, so no data service objects are linked to the entry.
        /// </summary>
        public JournalStillImageCaptureImagePrinted(string operatorName, string workstationName, string recorderName, string cameraName, string streamDateTime)
        {
            // No objects are attached, so this entry references no data service objects.
            List<CoreDSO> objects = null;

            // Camera comes before recorder, as in the e-mail entry and the tags.
            List<object> rawObjects = new List<object>() {
                operatorName,
                workstationName,  
                cameraName,
                recorderName,    
                streamDateTime,
            };

            // The five raw values line up with placeholders {0} to {4}.
            BuildJournalMessage(objects, rawObjects);
        }

        /// <summary>
        /// Printed message Id. 
        /// </summary>
        public override int MessageId
        {
            get { return 2; }
        }

        /// <summary>
        /// Key used to look up translated message.
        /// </summary>
        public override string FormatKey
        {
            get { return "JournalStillImageAddInImagePrinted"; }
        }

        /// <summary>
        /// Default format string to be used when the key message is not found.
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "Operator '{0}' on {1} has printed a still image from camera {2} on {3}. The date and time of the stream was {4}."; }
        }

        /// <summary>
        /// List of defined tags to translate in the logged message.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get {
                return new List<FormatTagData>() {
                    new FormatTagData(TAG_Operator, LogFormatTranslationOptions.IsTranslationOptional | LogFormatTranslationOptions.IsMultipleTranslationAllowed),
					new FormatTagData(TAG_Workstation, LogFormatTranslationOptions.IsTranslationOptional | LogFormatTranslationOptions.IsMultipleTranslationAllowed),    
					new FormatTagData(TAG_Camera, LogFormatTranslationOptions.None),
					new FormatTagData(TAG_Recorder, LogFormatTranslationOptions.None),
					new FormatTagData(TAGEventDateTime, LogFormatTranslationOptions.None),
                }.ToArray();
            }
        }
    }
}
