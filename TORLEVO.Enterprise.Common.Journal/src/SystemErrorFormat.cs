using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Journal format for System error operations
    /// </summary>
    public class SystemErrorFormat : MessageFormatBase
    {
        #region tagNames

        // Tag for Error Code
        public const string TAG_Sys_ErrorCode = "ErrorCode";

        // Tag for Node Name
        public const string TAG_Sys_NodeName = "NodeName";

        // Tag for API Name 
        public const string TAG_Sys_APIName = "APIName";

        // Tag for Error Number
        public const string TAG_Sys_ErrorNumber = "ErrorNumber";

        // Tag for Error Text 
        public const string TAG_Sys_ErrorText = "ErrorText";

        // Tag for Additional Text 
        public const string TAG_Sys_AdditionalText = "AdditionalText";

        #endregion
    }
}
