using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Journal format for a rejected login attempt, where no operator or workstation object is
    /// available. Message id 2.
    /// </summary>
    public class OperatorLoginFormat2 : JournalOperatorLoginFormat
    {
        /// <summary>
        /// Constructor. Formats a journal message for operator rejection due to unauthorized access attempt.
        /// </summary>
        /// <param name="windowsPrincipal">user account used in the attempted login.</param>
        /// <param name="applicationName">The application name.</param>
        /// <remarks>
        /// This constructor should be used when an operator login is rejected for any reason.
        /// </remarks>
        public OperatorLoginFormat2(string windowsPrincipal, string applicationName)
        {
            // No objects are attached, so the object list is null and every value comes from a
            // plain argument. The login code is always LoginAttemptRejected. Unlike formats 1 and
            // 3, an empty application name is passed through unchanged.
            this.BuildJournalMessage(null, new List<object> { windowsPrincipal, JournalLogOperatorLoginCode.LoginAttemptRejected, applicationName });
        }

        #region IJournalLogFormatBase Members

        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 2; }
        }
        /// <summary>
        /// Key into the ClientActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "JournalOperatorLoginFormatString_2"; }
        }


        /// <summary>
        /// "Unauthorized access by account '{0}' using '{2}' was rejected."
        /// </summary>
        public override string DefaultFormatString
        {
            // {1} is left out on purpose. The text already says "rejected", while the login code
            // is still stored and tagged at index 1.
            get { return "Unauthorized access by account '{0}' using '{2}' was rejected."; }
        }

        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag order must match the values: principal, login code, application name. If
                // a tag is dropped, the indexes of the later values shift.
                return new List<FormatTagData>
                {
                    new FormatTagData(TAG_Login_WindowsCredential, LogFormatTranslationOptions.NoLabelEmbeddedToken),
                    new FormatTagData(TAG_Login_LoginCode, LogFormatTranslationOptions.Enum),
                    new FormatTagData(TAG_Login_ApplicationName, LogFormatTranslationOptions.None)
                }.ToArray();
            }
        }

        #endregion

        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public OperatorLoginFormat2()
        {
        }
    }
}
