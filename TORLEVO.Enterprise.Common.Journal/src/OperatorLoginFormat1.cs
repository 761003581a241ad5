using System.Collections.Generic;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Journal format for a successful operator login or logout of a guest operator. Message id 1
    /// and the key JournalOperatorLoginFormatString_1 identify this format. Default text: "Operator
    /// '{0}' {1} on {2} '{3}' using {4}."
    /// </summary>
    public class OperatorLoginFormat1 : JournalOperatorLoginFormat
    {
        /// <summary>
        /// Constructor. Formats a journal message for operator login. When guest operators are created and handled.
        /// </summary>
        /// <param name="operatorDSO">Guest Operator DSO.</param>
        /// <param name="workstationDSO">This XGUI workstation DSO.</param>
        /// <param name="loginCode"> A login code to be put into the journal entry.</param>
        /// <param name="applicationName">The application name.</param>
        /// <remarks>
        /// This constructor should be used when the supplied operatorDSO is a guest operator or when guest operators are created/handled. 
        /// Otherwise <see cref="TORLEVO.Enterprise.Common.Journal.OperatorLoginFormat3"/>should be used.
        /// </remarks>
        public OperatorLoginFormat1(CoreDSO operatorDSO, CoreDSO workstationDSO, JournalLogOperatorLoginCode loginCode, string applicationName)
        {
            // The value list and the MessageItemTags list must keep the same order and length,
            // because item n is read with tag n. An empty or null application name is written as
            // "UNKNOWN_APPLICATION", so {4} is never blank. Item 5, the WindowsPrincipal property,
            // is stored with the entry even though the default text has no {5}.
            this.BuildJournalMessage(new List<CoreDSO> { operatorDSO, workstationDSO }, new List<object> { operatorDSO["Name"], loginCode, workstationDSO.TypeFullName, workstationDSO["Name"], string.IsNullOrEmpty(applicationName) ? "UNKNOWN_APPLICATION" : applicationName, operatorDSO["WindowsPrincipal"] });
        }

        #region IJournalLogFormatBase Members

        /// <summary>
        /// The unique ID field this format should be associated with.
        /// </summary>
        public override int MessageId
        {
            // Renumbering this id changes which stored entries this format decodes.
            get { return 1; }
        }
        /// <summary>
        /// Key into the ClientActivityFormatString for this message format.
        /// </summary>
        public override string FormatKey
        {
            // The resource lookup uses this key, and the default text is used when no resource is
            // found. Renaming the key detaches any localized text.
            get { return "JournalOperatorLoginFormatString_1"; }
        }


        /// <summary>
        /// "Operator '{0}' {1} on {2} '{3}' using {4}."
        /// </summary>
        public override string DefaultFormatString
        {
            get { return "Operator '{0}' {1} on {2} '{3}' using {4}."; }
        }

        /// <summary>
        /// The message item tag descriptions.
        /// </summary>
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Six tags, one for each value placed by the constructor, in the same order. Index
                // 1 is turned into text from JournalLogOperatorLoginCode, and index 5 is embedded
                // with no label.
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
        public OperatorLoginFormat1()
        {
        }
    }
}
