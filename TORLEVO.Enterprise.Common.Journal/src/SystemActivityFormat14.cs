using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 14: recovery from a journal write failure has started. Format 15
    /// marks its completion.
    /// </summary>
    public class SystemActivityFormat14 : SystemActivityFormat
    {

        #region CrossFire Methods

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat14()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="applicationServer">Application Server DSO.</param>
        public SystemActivityFormat14(DataServiceObject applicationServer)
        {
            // The server is the only object, and an empty string stands in slot {0}, tagged
            // PrimaryObjectName.
            BuildJournalMessage(new List<CoreDSO> { new CoreDSO(applicationServer, false, true, false) }, new List<object> { string.Empty});
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 14; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_14"; }
        }
        /// <summary>
        /// "Recovery from Journal write failure started on computer '{0}'."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "Recovery from Journal write failure started on computer '{0}'."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // There is one tag to match the single value.
                return new List<FormatTagData>
                {                        
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName) 
                }.ToArray();
            }
        }
        #endregion

    }
}
