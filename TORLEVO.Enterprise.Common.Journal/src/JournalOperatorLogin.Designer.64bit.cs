using System;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Log format for successful operator login action.
    /// </summary>
    public partial class JournalOperatorLogin : CoreJournalLogTypeBase
    {
        /// <summary>
        /// Name of the format
        /// </summary>
        public override string Name
        {
            get
            {
                // The name comes from the runtime type, so renaming the class changes the name it
                // reports.
                return GetType().Name;
            }
        }

        /// <summary>
        /// Base class for JournalOperatorLoginFormat
        /// </summary>
        public override System.Type FormatBaseType
        {
            get
            {
                // Operator login formats must derive from JournalOperatorLoginFormat to belong to
                // this log type.
                return typeof(JournalOperatorLoginFormat);
            }
        }

    }
}
namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Provides journal format for entries related to a successful operator login action.
    /// 
    /// </summary>
    public partial class JournalOperatorLoginFormat : CoreMessageFormatBase
    {
        #region type constants for JournalLogFormatData, Journal Message Database values
        /// <summary>
        /// TAG Login WindowsCredential
        /// </summary>
        public const string TAG_Login_WindowsCredential = "WindowsCredential";
        /// <summary>
        /// TAG Login LoginCode
        /// </summary>
        public const string TAG_Login_LoginCode = "LoginCode";
        /// <summary>
        /// TAG Login ApplicationName
        /// </summary>
        public const string TAG_Login_ApplicationName = "ApplicationName";
        #endregion
    }
}
