using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    #region JournalOperatorLogin
    /// <summary>
    /// Base for the login templates. It holds the tag names and the codes they carry.
    /// </summary>
    public class OperatorLoginFormat : MessageFormatBase
    {
        public OperatorLoginFormat()
            : base()
        {
        }

        /// <summary>
        /// Tag names are shared by every login format and by MessageOptions XML, so renaming one
        /// breaks both lookup and option matching.
        /// </summary>
        public const string TAG_Login_StateCode = "StateCode";
        public const string TAG_Login_NodeName = "NodeName";
        public const string TAG_Login_WindowsCredential = "WindowsCredential";
        public const string TAG_Login_LoginCode = "LoginCode";
        public const string TAG_Login_ApplicationName = "ApplicationName";
        public const string TAG_Login_FailureCode = "FailureCode";

        /// <summary>
        /// The message item names under which 088's operator journal adds the node and the Windows
        /// credential: the same names as the tags above.
        /// </summary>
        public static class MessageItemName
        {
            public const string NodeName = TAG_Login_NodeName;
            public const string WindowsCredential = TAG_Login_WindowsCredential;
        }

        /// <summary>
        /// The numeric values are stored in the journal, so existing entries depend on them staying
        /// unchanged.
        /// </summary>
        public enum JournalLogOperatorLoginCode
        {
            LoggedIn = 65536,
            LoginAttemptRejected = 131072,
            LoggedOut = 196608,
            GSDisconnected = 262146,
        }

        /// <summary>
        /// The member names double as resource keys in LoginFailureCode.GetTranslatedName, so
        /// renaming one loses its translation.
        /// </summary>
        public enum JournalOperatorLoginFailureCode
        {
            OperatorRecordNotFound = 0,
            OperatorRecordNotEnabled = 1,
            OperatorRecordSignatureInvalid = 2,
            OperatorPasswordInvalid = 3,
            OperatorDisabledAuthorization = 4,
            CustomLoginFailure = 5,
            // failures of their own that 088's operator journal records: a licence refusal and a
            // preempted session (the values of ObjectDefinitions' OperatorLoginFailureCauses of the
            // same names)
            License = 6,
            Preempted = 7,
        }
    }
    #endregion
}
