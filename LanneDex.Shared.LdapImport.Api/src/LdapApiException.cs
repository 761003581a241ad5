using System;

namespace LanneDex.Shared.LdapImport.Api
{
    /// <summary>
    /// Thrown if the underlying LDAP import interface signals a failure.
    /// </summary>
    /// <remarks>
    /// Although StringResources could have been used this seem to over complicate things and these exceptions are beleived
    /// not to be displayed to the user.</remarks>
    public class LdapApiException : Exception
    {
        /// <summary>
        /// Int32.MinValue stands for "no error code". Constructors leave the code unset and add no
        /// suffix to the message when given this value.
        /// </summary>
        readonly string _imbeddedMessage;
        readonly string _imbeddedStackTrace;
        readonly int _errorCode = Int32.MinValue;
        public LdapApiException(string translatedMessage, Exception imbeddedException, int errorCode)
            : base(translatedMessage)
        {
            if (imbeddedException != null)
            {
                _imbeddedMessage = imbeddedException.Message;
                _imbeddedStackTrace = imbeddedException.StackTrace;
            }
            // The code is appended to the inner message. With no inner exception the result looks
            // like " [#5]".
            if (errorCode != Int32.MinValue)
            {
                // Will be shown when dumping exception content in a message
                _imbeddedMessage = _imbeddedMessage + " [#" + errorCode + "]";
                _errorCode = errorCode;
            }
        }
        /// <summary>
        /// Use this exception constructor when the error code from the ldap vendor was translated, and the original message is not to 
        /// be shown to the user, also getting the request ldap server message to be stored.
        /// </summary>
        /// <param name="translatedMessage">Localized error message to be shown to the user</param>
        /// <param name="imbeddedException">An optional imbeddedException</param>
        /// <param name="errorCode">An error to be stored as an state member of the exception and can be shown within the Exception.Message</param>
        /// <param name="ldapErrorMessage">The message from the LDAP provider</param>
        public LdapApiException(string translatedMessage, Exception imbeddedException, int errorCode, string ldapErrorMessage)
            : base(translatedMessage)
        {
            // This overload keeps only the inner exception's stack trace. The inner message is
            // replaced by ldapErrorMessage.
            if (imbeddedException != null)
            {
                _imbeddedStackTrace = imbeddedException.StackTrace;
            }
            if (ldapErrorMessage != null)
            {
                _imbeddedMessage = ldapErrorMessage;
            }
            if (errorCode != Int32.MinValue)
            {
                // Will be shown when dumping exception content in a message
                _imbeddedMessage = _imbeddedMessage + " [error code:" + errorCode + "]";
                _errorCode = errorCode;
            }
        }

        public LdapApiException(string translatedMessage, Exception imbeddedException)
            : this(translatedMessage, imbeddedException, Int32.MinValue)
        {
        }

        public LdapApiException(string translatedMessage)
            : this(translatedMessage, null, Int32.MinValue)
        {
        }

        public int ErrorCode { get { return (_errorCode); } }
        public string ImbeddedMessage { get { return (_imbeddedMessage); } }
        /// <summary>
        /// FullMessage is the exception message good for msg box displays etc.
        /// </summary>
        public string FullMessage
        {
            get
            {
                // Only _imbeddedMessage is appended. The inner stack trace is available from
                // StackTrace.
                string m = Message;
                // no period b/c imbedded message is sufficient and does not need to be changed
                if (!string.IsNullOrEmpty(_imbeddedMessage))
                    m += "\n\r---> " + _imbeddedMessage;
                return (m);
            }
        }
        public override string StackTrace
        {
            get
            {
                string st = base.StackTrace;
                if (!string.IsNullOrEmpty(_imbeddedStackTrace))
                    st += Environment.NewLine + "\n\r---> " + _imbeddedStackTrace;
                return (st);
            }
        }
        public override string ToString()
        {
            string description;
            {
                string message = Message;
                string typeName = GetType().Name;
                description = message.Length <= 0 ? typeName : typeName + ": " + message;
            }
            if (_imbeddedMessage != null) description += "\n\r---> " + _imbeddedMessage + Environment.NewLine ;
            // StackTrace is the override, so the inner stack trace is included here as well.
            if (StackTrace != null) description += Environment.NewLine + StackTrace;
            return (description);
        }
    }
}
