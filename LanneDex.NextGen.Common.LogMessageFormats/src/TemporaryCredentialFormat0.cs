/*
 * Temporary credential message for the Activated action. It names the credential and the one who
 * activated it.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 0 for the TemporaryCredential log format.
    /// </summary>
    public class TemporaryCredentialFormat0 : TemporaryCredentialFormat
    {
        /// <summary>
        /// ObjectID 1 equals the Activated code of JournalLogActionCode, the same pairing used by
        /// formats 1 and 2.
        /// </summary>
        public override int ObjectID => 1;
        public override int MessageId => (int)JournalLogActionCode.Activated;
        public override string FormatKey => "TemporaryCredentialFormatString_0";

        public override string DefaultFormatString => "Temporary Credential '{0}' was activated by '{1}'.";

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
