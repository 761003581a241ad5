using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 10: a volume task that succeeded, naming both the server and the
    /// operator.
    /// </summary>
    public class SystemActivityFormat10 : SystemActivityFormat
    {

        #region CrossFire Methods

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat10()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="volumeName">Name of volume</param>
        /// <param name="taskType">The operation string.</param>
        /// <param name="applicationServer">Application Server DSO.</param>
        /// <param name="operatorObject">Operator DSO.</param>
        public SystemActivityFormat10(string volumeName, string taskType, DataServiceObject applicationServer, DataServiceObject operatorObject)
        {
            // The object order is the server first, then the operator, matching computer {2} and
            // operator {3}. Slots 2 and 3 are filled with empty strings, and the tags at those
            // positions are PrimaryObjectName and SecondaryObjectName.
            BuildJournalMessage(new List<CoreDSO> { new CoreDSO(applicationServer, false, true, false), new CoreDSO(operatorObject, false, true, false) }, 
                new List<object> { taskType, volumeName, string.Empty, string.Empty });
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 10; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_10"; }
        }
        /// <summary>
        /// "{0} for volume '{1}' on computer '{2}' by operator '{3}' succeeded."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "{0} for volume '{1}' on computer '{2}' by operator '{3}' succeeded."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Four tags in value order. The volume name is shown as a proper name, while the
                // task type is shown as given.
                return new List<FormatTagData>
                {   new FormatTagData(TAG_Journal_Task_Type, LogFormatTranslationOptions.None),                                                        
                    new FormatTagData(TAG_Volume_Name, LogFormatTranslationOptions.ProperName),                  
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName), 
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ProperName) 
                }.ToArray();
            }
}
        /// <summary>
        /// Journal resource
        /// </summary>
        /// <value>
        /// The name of the resource.
        /// </value>
        public override string ResourceName
        {
            // This overrides the resource name with the same assembly-based pattern
            // JournalSystemActivity uses.
            get
            {
                return this.GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }



        #endregion 
}
}
