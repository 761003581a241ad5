using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Linq;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format
    /// </summary>
    public class IntegrationActivityFormat : SystemActivityFormat
    {
        /// <summary>
        /// Constructs an instance of the IntegrationActivityFormat class
        /// </summary>
        public IntegrationActivityFormat()
        {
        }

        /// <summary>
        /// The whole message comes from the integration translation, not from object and value
        /// lists.
        /// </summary>
        public IntegrationActivityFormat(JournalIntegrationTranslation journalIntegrationTranslation )
        {
            BuildJournalMessage(journalIntegrationTranslation);
        }

        /// <summary>
        /// Label used in journal table[MessageId] column - reflects MessageId enumeration in derived classes
        /// </summary>
        public override int MessageId
        {
            get { return 1; }
        }

        /// <summary>
        /// Looked up in RTE to get translated version of string, 
        /// ie "SystemActivitySQL_1".        
        /// </summary>
        public override string FormatKey
        {
            // Reuses the already formatted key and the "{0}" default, so the integration text is
            // shown unchanged.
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
                // An empty tag list, so no fields appear in a matrix type display.
                List<FormatTagData> tags = new List<FormatTagData>();

                return tags.ToArray(); 
            }
        }
    }
}
