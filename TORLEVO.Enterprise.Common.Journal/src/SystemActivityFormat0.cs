using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 0: an operation run on an application server, with no result value.
    /// </summary>
    public class SystemActivityFormat0 : SystemActivityFormat
    {

        #region CrossFire Methods
        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat0()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="appServerObject">App Server DSO.</param>
        /// <param name="operation">The operation string.</param>
        public SystemActivityFormat0(DataServiceObject appServerObject, string operation)
        {
            // The server object is wrapped as the single attached CoreDSO. Its Name property fills
            // {1}, so the value list holds exactly two items: operation and name.
            this.BuildJournalMessage(new List<CoreDSO> { new CoreDSO(appServerObject, false, true, false) }, new List<object> { operation, appServerObject.Property["Name"] });
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 0; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_0"; }
        }
        /// <summary>
        ///  "System Activity: {0} on computer '{1}'."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "System Activity: {0} on computer '{1}'."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Two tags, matching the operation followed by the server name.
                return new List<FormatTagData>
                {   new FormatTagData(TAG_Operation, LogFormatTranslationOptions.None),                                                        
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName),                  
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
