using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 13: a journal write failed and operation continues, with no backup
    /// mentioned.
    /// </summary>
    public class SystemActivityFormat13 : SystemActivityFormat
    {

        #region CrossFire Methods

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat13()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="applicationServer">Application Server DSO.</param>
        public SystemActivityFormat13(DataServiceObject applicationServer)
        {
            // The server is the only object. The empty-string value occupies {0}, which is tagged
            // PrimaryObjectName.
            BuildJournalMessage(new List<CoreDSO> { new CoreDSO(applicationServer, false, true, false) }, new List<object> { string.Empty});
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 13; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_13"; }
        }
        /// <summary>
        /// "Critical Failure writing to journal on computer: '{0}' continuing..."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "Critical Failure writing to journal on computer: '{0}' continuing..."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // There is one tag to match the single constructor value.
                return new List<FormatTagData>
                {                        
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName) 
                }.ToArray();
            }
        }
        #endregion

    }
}
