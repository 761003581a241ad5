using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.LogMessageFormats
{
    /// <summary>
    /// The tag names every system log message carries for its primary and secondary object; the
    /// same names as MessageFormatBase's, so the stored journal XML matches the core formats.
    /// </summary>
    public static class SystemLogConstants
    {
        public const string TAG_PrimaryObjectName = MessageFormatBase.TAG_PrimaryObjectName;
        public const string TAG_SecondaryObjectName = MessageFormatBase.TAG_SecondaryObjectName;
    }
}
