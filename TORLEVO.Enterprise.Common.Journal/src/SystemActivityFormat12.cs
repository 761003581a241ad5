using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 12: a write to the current journal failed and a backup file is used
    /// instead.
    /// </summary>
    public class SystemActivityFormat12 : SystemActivityFormat
    {

        #region CrossFire Methods

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat12()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="applicationServer">Application Server DSO.</param>
        public SystemActivityFormat12(DataServiceObject applicationServer)
        {
            // The server is the only object. The single empty-string value fills {0}, which is
            // tagged PrimaryObjectName.
            BuildJournalMessage(new List<CoreDSO> { new CoreDSO(applicationServer, false, true, false) }, new List<object> { string.Empty});
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 12; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_12"; }
        }
        /// <summary>
        /// "Critical Failure writing to current journal on computer: '{0}'; start writing to backup file."
        /// </summary>
        public override string DefaultFormatString
        {
            // The single placeholder {0} corresponds to the one tag below.
            get { return "Critical Failure writing to current journal on computer: '{0}'; start writing to backup file."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // There is one tag for the single value. Adding a placeholder to the text requires
                // both another value and another tag.
                return new List<FormatTagData>
                {                        
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName) 
                }.ToArray();
            }
        }
        #endregion

    }
}
