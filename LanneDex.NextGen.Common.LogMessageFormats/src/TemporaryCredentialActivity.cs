using System;
using Resources = LanneDex.NextGen.Common.LogMessageFormats.Properties.Resources;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// Represents the format data for the Temporary Credential Activity log category.
    /// </summary>
    public class TemporaryCredentialActivity : JournalLogTypeBase
    {
        /// <summary>
        /// Formats derived from TemporaryCredentialFormat are the ones grouped under this category.
        /// </summary>
        public override Type FormatBaseType { get { return typeof(TemporaryCredentialFormat); } }
        public override string Name { get { return GetType().Name; } }
        public override string ResourceName { get { return GetType().Assembly.GetName().Name + ".Properties.Resources"; } }
    }

    /// <summary>
    /// Represents a base class for Temporary Credential Activity Log Format descriptions.
    /// </summary>
    public class TemporaryCredentialFormat : MessageFormatBase
    {
        /// <summary>
        /// Values 1 to 3 are used directly as MessageId by formats 0 to 2; each one's ObjectID also
        /// repeats the same number.
        /// </summary>
        public enum JournalLogActionCode : int
        {
            Activated = 1,
            Returned = 2,
            Assigned = 3
        }
        #region Public Members
        /// <summary>
        /// Key of the action code in the message XML data.
        /// </summary>
        public const string TAG_ActionCode = "ActionCode";
        #endregion

    }
}
