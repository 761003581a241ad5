using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// System activity format 15: recovery from a journal write failure has completed, pairing with
    /// format 14.
    /// </summary>
    public class SystemActivityFormat15 : SystemActivityFormat
    {

        #region CrossFire Methods

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public SystemActivityFormat15()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="applicationServer">Application Server DSO.</param>
        public SystemActivityFormat15(DataServiceObject applicationServer)
        {
            // The server is the only object, and an empty string is placed at {0}, tagged
            // PrimaryObjectName.
            BuildJournalMessage(new List<CoreDSO> { new CoreDSO(applicationServer, false, true, false) }, new List<object> { string.Empty});
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 15; }
        }
        /// <summary>
        /// Key into the SystemActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "SystemActivityFormatString_15"; }
        }
        /// <summary>
        /// "Recovery from Journal write failure completed on computer '{0}'."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "Recovery from Journal write failure completed on computer '{0}'."; }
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
