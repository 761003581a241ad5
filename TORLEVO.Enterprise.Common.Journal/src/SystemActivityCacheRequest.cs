using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Generic;
using System.Linq;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity cache request
    /// </summary>
    public class SystemActivityCacheRequest : SystemActivityFormat
    {
        /// <summary>
        /// Tag for the task type passed in first, placeholder {0}.
        /// </summary>
        const string TAG_CacheName = "CacheName";

        /// <summary>
        /// Constructs an instance of the SystemActivityCacheRequest class
        /// </summary>
        public SystemActivityCacheRequest()
        { 
        }

        /// <summary>
        /// None of the three objects may be null, since each one is indexed by "Name" below and
        /// would throw.
        /// </summary>
        public SystemActivityCacheRequest(string taskType, DataServiceObject applicationServer, DataServiceObject operatorObject, DataServiceObject target)
        {
            List<CoreDSO> objects = new List<CoreDSO>() { 
                new CoreDSO(applicationServer, false, true),
                new CoreDSO(operatorObject, false, true), 
                new CoreDSO(target, false, true)
            };

            // The order must match the placeholders and the tag list: task type, then server,
            // operator and target names. Reordering this list shifts every value in the message.
            List<object> rawObjects = new List<object>()
            {
                taskType,
                applicationServer["Name"],
                operatorObject["Name"],
                target["Name"]
            };

            BuildJournalMessage(objects, rawObjects);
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
            get { return "SystemActivityCacheRequest_1"; }
        }

        /// <summary>
        /// If the format format is not found, this is used.
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "Cache '{0}':  on computer '{1} object '{3} removed by operator '{2}'"; }
        }

        /// <summary>
        /// Tags to be shown in a matrix type formatted display 
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tags follow the same order as the raw values. The three object names allow
                // optional and multiple translation.
                return new List<FormatTagData>() {
                    new FormatTagData(TAG_CacheName),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.IsMultipleTranslationAllowed|LogFormatTranslationOptions.IsTranslationOptional),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.IsMultipleTranslationAllowed|LogFormatTranslationOptions.IsTranslationOptional),
                    new FormatTagData("ThirdObjectName", LogFormatTranslationOptions.IsMultipleTranslationAllowed|LogFormatTranslationOptions.IsTranslationOptional)
                }.ToArray();
            }
        }
    }
}
