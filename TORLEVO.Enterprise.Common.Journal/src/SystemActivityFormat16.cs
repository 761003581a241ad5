using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 16: a volume task succeeded but data was lost. It adds the volume
    /// status as {4} to the values of format 10.
    /// </summary>
    public class SystemActivityFormat16 : SystemActivityFormat
    {

        #region CrossFire Methods

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat16()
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
        public SystemActivityFormat16(string volumeName, string taskType, DataServiceObject applicationServer, DataServiceObject operatorObject, string status)
        {
            // The server comes first and the operator second. Empty strings fill the computer and
            // operator slots, and status is appended last as {4}.
            BuildJournalMessage(new List<CoreDSO> { new CoreDSO(applicationServer, false, true, false), new CoreDSO(operatorObject, false, true, false) }, 
                new List<object> { taskType, volumeName, string.Empty, string.Empty, status });
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 16; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_16"; }
        }
        /// <summary>
        /// "{0} for volume '{1}' on computer '{2}' by operator '{3}' succeeded. Volume had status {4}. Data loss occurred."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "{0} for volume '{1}' on computer '{2}' by operator '{3}' succeeded. Volume had status {4}. Data loss occurred."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Five tags in value order. The status at index 4 uses no translation, while
                // format 17 shows its status as a proper name.
                return new List<FormatTagData>
                {   new FormatTagData(TAG_Journal_Task_Type, LogFormatTranslationOptions.None),                                                        
                    new FormatTagData(TAG_Volume_Name, LogFormatTranslationOptions.ProperName),                  
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName), 
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ProperName),
                    new FormatTagData(TAG_Volume_Status, LogFormatTranslationOptions.None)
                }.ToArray();
            }
        }
        #endregion

    }
}
