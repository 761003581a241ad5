/*
 * Temporary credential message for the Returned action (2). Only the credential is named, so a
 * single value fills the text.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the log format 1 for the TemporaryCredential log format.
    /// </summary>
    public class TemporaryCredentialFormat1 : TemporaryCredentialFormat
    {
        public override int ObjectID => 2;
        public override int MessageId => (int)JournalLogActionCode.Returned;
        public override string FormatKey => "TemporaryCredentialFormatString_1";

        public override string DefaultFormatString => "Temporary Credential '{0}' was returned.";

        /// <summary>
        /// One tag for the single placeholder {0}. Adding a second placeholder to the text needs a
        /// second tag here.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                return new FormatTagData[] {
                    new FormatTagData( MessageFormatBase.TAG_PrimaryObjectName ),
                };
            }
        }
    }
}
