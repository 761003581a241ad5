using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Journal format for a login of an operator who is not a guest, where the Windows account
    /// comes in as its own argument. Message id 3. It has the same six value slots as format 1, and
    /// {5} appears in the text.
    /// </summary>
    public class OperatorLoginFormat3 : JournalOperatorLoginFormat
    {
        /// <summary>
        /// Constructor. Formats a journal message for operator login.
        /// </summary>
        /// <param name="operatorDSO">Operator DSO.</param>
        /// <param name="workstationDSO">This XGUI workstation DSO.</param>
        /// <param name="loginCode"> A login code to be put into the journal entry.</param>
        /// <param name="applicationName">The application name.</param>
        /// <param name="windowsAccount">The windows account associated with the operator.</param>
        /// <remarks>
        /// This constructor should be used when the supplied operatorDSO is <b>not</b> a guest operator and the windows account is included. 
        /// Otherwise <see cref="TORLEVO.Enterprise.Common.Journal.OperatorLoginFormat1"/>should be used.
        /// </remarks>
        public OperatorLoginFormat3(CoreDSO operatorDSO, CoreDSO workstationDSO, JournalLogOperatorLoginCode loginCode, string applicationName, string windowsAccount)
        {
            // This matches format 1 except for the last item. Here windowsAccount is taken from
            // the argument, not from the operator's WindowsPrincipal. An empty application name
            // becomes "UNKNOWN_APPLICATION".
            this.BuildJournalMessage(new List<CoreDSO> { operatorDSO, workstationDSO }, new List<object> { operatorDSO["Name"], loginCode, workstationDSO.TypeFullName, workstationDSO["Name"], string.IsNullOrEmpty(applicationName) ? "UNKNOWN_APPLICATION" : applicationName, windowsAccount });
        }

        #region IJournalLogFormatBase Members

        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            get { return 3; }
        }
        /// <summary>
        /// Key into the ClientActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            get { return "JournalOperatorLoginFormatString_3"; }
        }

        /// <summary>
        /// "Operator '{0}' {1} {2} '{3}' using {4} under windows account '{5}'."
        /// </summary>
        public override string DefaultFormatString
        {
            // Unlike format 1, there is no "on" before {2}. The workstation type label fills that
            // place directly, for example "Operator 'X' logged in Workstation 'WS1'".
            get { return "Operator '{0}' {1} {2} '{3}' using {4} under windows account '{5}'."; }
        }

        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag order must match the six constructor values. Index 5 holds the
                // windowsAccount argument and is embedded with no label.
                return new List<FormatTagData>
                {
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.ProperName),
                    new FormatTagData(TAG_Login_LoginCode, LogFormatTranslationOptions.Enum),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.LabelWithTypeName),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.ProperName),
                    new FormatTagData(TAG_Login_ApplicationName, LogFormatTranslationOptions.None),
                    new FormatTagData(TAG_Login_WindowsCredential, LogFormatTranslationOptions.NoLabelEmbeddedToken)
                }.ToArray();
            }
        }

        #endregion
        /// <summary>
        /// Parameterless constructor for factory.
        /// </summary>
        public OperatorLoginFormat3()
        {
        }
    }
}
