using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Linq;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format
    /// </summary>
    public class AlreadyFormattedSystemActivityFormat : SystemActivityFormat
    {
        /// <summary>
        /// Tag for the single preformatted message, matching placeholder {0} in the default format
        /// string.
        /// </summary>
        public const string TAG_FormattedMessage = "FormattedMessage";
        /// <summary>
        /// Constructs an instance of the AlreadyFormattedSystemActivityFormat class
        /// </summary>
        public AlreadyFormattedSystemActivityFormat()
        {
        }

        /// <summary>
        /// Wraps an already built message string. It is passed as the only raw value, with no data
        /// service objects, so "{0}" prints it as it stands.
        /// </summary>
        public AlreadyFormattedSystemActivityFormat(string formattedMessage)
        {
            BuildJournalMessage(new List<CoreDSO>(), new List<object>() { formattedMessage });
        }

        /// <summary>
        /// Label used in journal table[MessageId] column - reflects MessageId enumeration in derived classes
        /// </summary>
        public override int MessageId
        {
            // Shares message id 1 with other SystemActivityFormat types, so the format key and
            // type must tell them apart.
            get { return 1; }
        }

        /// <summary>
        /// Looked up in RTE to get translated version of string, 
        /// ie "SystemActivitySQL_1".        
        /// </summary>
        public override string FormatKey
        {
            get { return "AlreadyFormattedSystemActivityFormat_1"; }
        }

        /// <summary>
        /// If the format format is not found, this is used.
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "{0}"; }
        }

        /// <summary>
        /// Tags to be shown in a matrix type formatted display 
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // One tag, in step with the single raw value passed by the string constructor.
                return new List<FormatTagData>() {
                    new FormatTagData(TAG_FormattedMessage)
                }.ToArray(); 
            }
        }
    }
}
