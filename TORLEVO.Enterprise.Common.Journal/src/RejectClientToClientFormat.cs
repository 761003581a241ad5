using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Journal format for an operator refusing a client-to-client operation. Although it derives
    /// from SystemActivityFormat, it uses its own ClientToClientReject key prefix.
    /// </summary>
    public class RejectClientToClientFormat : SystemActivityFormat
    {
        #region CrossFire Methods
        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public RejectClientToClientFormat()
        {
        }
        /// <summary>
        /// Constructor. Formats a journal message for System Activity.
        /// </summary>
        /// <param name="rejectingOperator">Rejecting Operator DSO.</param>
        /// <param name="sendingOperator">Sending Operator DSO.</param>
        public RejectClientToClientFormat(CoreDSO rejectingOperator, CoreDSO sendingOperator)
        {
            // The rejecting operator is attached first and the sending operator second. Their Name
            // values fill {0} and {1}, tagged as primary and secondary names.
            this.BuildJournalMessage(new List<CoreDSO> { rejectingOperator, sendingOperator }, new List<object> { rejectingOperator["Name"], sendingOperator["Name"] });
        }
        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 1; }
        }
        /// <summary>
        /// Key into the ClientToClientReject for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "ClientToClientRejectFormatString_1"; }
        }
        /// <summary>
        /// "Operator '{0}' has rejected a client to client operation from operator '{1}'."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "Operator '{0}' has rejected a client to client operation from operator '{1}'."; }
        }
        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag order must match the values: rejecting operator, then sending operator.
                return new List<FormatTagData>
                {   new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName),                  
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ProperName)                 
                }.ToArray();
            }
        }
        #endregion
    }
}
