using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// This class contains the field definitions for the LogMessage XML format.
    /// </summary>
    public class LogMessageFormat : MessageFormatBase
    {
        /// <summary>
        /// Creates a new instance of the LogMessageFormat class.
        /// </summary>
        public LogMessageFormat()
        {
        }
    }

    /// <summary>
    /// This class contains the field definitions for the ObjectChangedStateFormat XML format.
    /// </summary>
    public class ObjectChangedStateFormat : MessageFormatBase
    {
        /// <summary>
        /// Creates a new instance of the ObjectChangedStateFormat class.
        /// </summary>
        public ObjectChangedStateFormat()
        {
        }
    }

    /// <summary>
    /// This class contains the field definitions for the SystemActivity XML format.
    /// </summary>
    public class SystemActivityFormat : MessageFormatBase
    {
        /// <summary>unique activity identifier tag.</summary>
        public const string TAG_Sys_ActivityCode = "ActivityCode";

        /// <summary>unique node identifier tag.</summary>
        public const string TAG_Sys_NodeName = "NodeName";

        /// <summary>MAC name tag.</summary>
        public const string TAG_Sys_MacName = "MacName";

        /// <summary>unique method identifier tag.</summary>
        public const string TAG_Sys_MethodCode = "MethodCode";

        /// <summary>Activity text.</summary>
        public const string TAG_Sys_ActivityText = "ActivityText";

        /// <summary>
        /// Creates a new instance of the SystemActivityFormat class.
        /// </summary>
        public SystemActivityFormat()
        {
        }
    }

    /// <summary>
    /// This class contains the field definitions for the SystemError XML format.
    /// </summary>
    public class SystemErrorFormat : MessageFormatBase
    {
        /// <summary>unique error identifier tag.</summary>
        public const string TAG_Sys_ErrorCode = "ErrorCode";

        /// <summary>unique node identifier tag.</summary>
        public const string TAG_Sys_NodeName = "NodeName";

        /// <summary>API driver identifier tag.</summary>
        public const string TAG_Sys_APIName = "APIName";

        /// <summary>Error message number.</summary>
        public const string TAG_Sys_ErrorNumber = "ErrorNumber";

        /// <summary>Error text.</summary>
        public const string TAG_Sys_ErrorText = "ErrorText";

        /// <summary>Additional text.</summary>
        public const string TAG_Sys_AdditionalText = "AdditionalText";

        /// <summary>
        /// Creates a new instance of the SystemErrorFormat class.
        /// </summary>
        public SystemErrorFormat()
        {
        }
    }

    /// <summary>
    /// Declares no tag constants of its own, unlike SystemActivityFormat and SystemErrorFormat.
    /// </summary>
    public class NetVideoActivityFormat : MessageFormatBase
    {
        /// <summary>
        /// Creates a new instance of the NetVideoActivityFormat class.
        /// </summary>
        public NetVideoActivityFormat()
        {
        }
    }
}
