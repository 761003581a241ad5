using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 11: the failed counterpart of format 10, with the same values and
    /// tags and only "failed" in place of "succeeded".
    /// </summary>
    public class SystemActivityFormat11 : SystemActivityFormat
    {

        #region CrossFire Methods

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat11()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="volumeName">Name of volume</param>
        /// <param name="taskType">The operation string.</param>
        /// <param name="applicationServer">Application Server DSO.</param>
        /// <param name="operatorObject">Operator DSO.</param>
        public SystemActivityFormat11(string volumeName, string taskType, DataServiceObject applicationServer, DataServiceObject operatorObject)
        {
            // The server comes first and the operator second. The two empty strings fill the
            // computer and operator slots, which are tagged as primary and secondary object names.
            BuildJournalMessage(new List<CoreDSO> { new CoreDSO(applicationServer, false, true, false), new CoreDSO(operatorObject, false, true, false) }, 
                new List<object> { taskType, volumeName, string.Empty, string.Empty });
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 11; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_11"; }
        }
        /// <summary>
        /// "{0} for volume '{1}' on computer '{2}' by operator '{3}' failed."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "{0} for volume '{1}' on computer '{2}' by operator '{3}' failed."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag order must match the four values, exactly as in format 10.
                return new List<FormatTagData>
                {   new FormatTagData(TAG_Journal_Task_Type, LogFormatTranslationOptions.None),                                                        
                    new FormatTagData(TAG_Volume_Name, LogFormatTranslationOptions.ProperName),                  
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName), 
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ProperName) 
                }.ToArray();
            }
        }
        #endregion

    }
}
