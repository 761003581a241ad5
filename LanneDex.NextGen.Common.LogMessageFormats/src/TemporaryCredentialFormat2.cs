/*
 * Temporary credential message for the Assigned action (3). It names the credential and the one it
 * was assigned to.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 2 for the TemporaryCredential log format.
    /// </summary>
    public class TemporaryCredentialFormat2 : TemporaryCredentialFormat
    {
        /// <summary>
        /// ObjectID and MessageId are both 3, keeping the same pairing as formats 0 and 1.
        /// </summary>
        public override int ObjectID => 3;
        public override int MessageId => (int)JournalLogActionCode.Assigned;
        public override string FormatKey => "TemporaryCredentialFormatString_2";

        public override string DefaultFormatString => "Temporary Credential '{0}' was assigned to '{1}'.";

        /// <summary>
        /// Two tags: the primary object name fills {0} and the secondary fills {1}. A new array is
        /// built on each read.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new FormatTagData[] {
                    new FormatTagData( MessageFormatBase.TAG_PrimaryObjectName ),
                    new FormatTagData( MessageFormatBase.TAG_SecondaryObjectName )
                };
            }
        }
    }
}
