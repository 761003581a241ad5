using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 17: a volume task failed and data may have been lost. It has the same
    /// five values as format 16.
    /// </summary>
    public class SystemActivityFormat17 : SystemActivityFormat
    {

        #region CrossFire Methods

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat17()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="volumeName">Name of volume</param>
        /// <param name="taskType">The operation string.</param>
        /// <param name="applicationServer">Application Server DSO.</param>
        /// <param name="operatorObject">Operator DSO.</param>
        /// <param name="status">The volume status summary.</param>
        public SystemActivityFormat17(string volumeName, string taskType, DataServiceObject applicationServer, DataServiceObject operatorObject, string status)
        {
            // The server comes first and the operator second. The empty strings hold {2} and {3},
            // and status fills {4}.
            BuildJournalMessage(new List<CoreDSO> { new CoreDSO(applicationServer, false, true, false), new CoreDSO(operatorObject, false, true, false) }, 
                new List<object> { taskType, volumeName, string.Empty, string.Empty, status });
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 17; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_17"; }
        }
        /// <summary>
        /// "{0} for volume '{1}' on computer '{2}' by operator '{3}' failed. Volume had status {4}. Data loss may have occurred."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "{0} for volume '{1}' on computer '{2}' by operator '{3}' failed. Volume had status {4}. Data loss may have occurred."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag order must match the five values. The status here is shown as a proper
                // name, which differs from format 16.
                return new List<FormatTagData>
                {   new FormatTagData(TAG_Journal_Task_Type, LogFormatTranslationOptions.None),                                                        
                    new FormatTagData(TAG_Volume_Name, LogFormatTranslationOptions.ProperName),                  
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName), 
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ProperName),
                    new FormatTagData(TAG_Volume_Status, LogFormatTranslationOptions.ProperName)
                }.ToArray();
            }
        }
        #endregion

    }
}
