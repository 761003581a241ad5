/*
 * Visitor management message for the CheckedIn action (1). It names the visitor and the visit they
 * checked in for. Only ObjectID, MessageId, the text and the tags are overridden, and ResourceName
 * is left to the base.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 0 for the VisitorManagement log format.
    /// </summary>
    public class VisitorManagementFormat0 : VisitorManagementFormat
    {
        /// <summary>
        /// ObjectID 1 matches the CheckedIn code returned as MessageId.
        /// </summary>
        public override int ObjectID => 1;
        public override int MessageId => (int)JournalLogActionCode.CheckedIn;
        public override string FormatKey => "VisitorManagementFormatString_0";
        public override string DefaultFormatString => "Visitor '{0}' has Checked In for Visit '{1}'.";
        /// <summary>
        /// Returns a fresh two-element array on each read. The primary object name fills {0} and
        /// the secondary fills {1}.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new FormatTagData[] {
                    new FormatTagData( MessageFormatBase.TAG_PrimaryObjectName ),
                    new FormatTagData( MessageFormatBase.TAG_SecondaryObjectName ), 
                };
            }
        }
    }
}
