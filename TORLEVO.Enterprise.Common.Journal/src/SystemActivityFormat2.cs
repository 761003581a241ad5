using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 2: an operation with a result for the server, whose name appears as
    /// "SAS" in the text.
    /// </summary>
    public class SystemActivityFormat2 : SystemActivityFormat
    {

        #region CrossFire Methods
        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat2()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="appServerObject">App Server DSO.</param>
        /// <param name="operation">The operation string.</param>
        /// <param name="result">The Journal Result to be retrieved.</param>
        public SystemActivityFormat2(DataServiceObject appServerObject, string operation, JournalResult result)
        {
            // There are three values: operation, the server's Name property, and the
            // JournalResult, in the same order as format 1.
            base.BuildJournalMessage(new List<CoreDSO> { new CoreDSO(appServerObject, false, true, false) }, new List<object> { operation, appServerObject.Property["Name"], result });
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 2; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            // The key ends in 200 rather than the message id 2, so the resource entry must use
            // this exact name.
            get { return "SystemActivityFormatString_200"; }
        }
        /// <summary>
        /// "System Activity: {0} for SAS '{1}' {2}."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "System Activity: {0} for SAS '{1}' {2}."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag order must match the three values, and the result is translated through
                // JournalResult.
                return new List<FormatTagData>
                {   new FormatTagData(TAG_Operation, LogFormatTranslationOptions.None),                                                        
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName),                  
                    new FormatTagData(TAG_JournalResult, LogFormatTranslationOptions.Enum) 
                }.ToArray();
            }
        }
        /// <summary>
        /// Tag Storage for Log Message Only
        /// </summary>
        public const string TAG_Operation = "Operation";
        #endregion

    }
}
