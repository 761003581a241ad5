using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 1: an operation on a server together with its JournalResult.
    /// </summary>
    public class SystemActivityFormat1 : SystemActivityFormat
    {
        #region CrossFire Methods
        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat1()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="appServerObject">App Server DSO.</param>
        /// <param name="operation">The operation string.</param>
        /// <param name="result">The Journal Result to be retrieved.</param>
        public SystemActivityFormat1(DataServiceObject appServerObject, string operation, JournalResult result)
        {
            // There are three values: operation, the server's Name property, and the result. The
            // result is turned into text through the TAG_JournalResult translation at index 2.
            base.BuildJournalMessage(new List<CoreDSO> { new CoreDSO(appServerObject, false, true, false) }, new List<object> { operation, appServerObject.Property["Name"], result });
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 1; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_1"; }
        }
        /// <summary>
        /// "System Activity: {0} on computer '{1}' {2}."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "System Activity: {0} on computer '{1}' {2}."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag order must match the three constructor values. The last tag translates
                // the JournalResult enum for {2}.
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
