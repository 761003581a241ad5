namespace LanneDex.NextGen.Common.LogMessageFormats
{
    using System;

    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.NextGen.Common.LogMessageFormats.Properties;

    /// <summary>
    /// Journal log type for firmware flash messages; formats must derive from FirmwareFlashFormat.
    /// </summary>
    public class FirmwareFlashActivity : JournalLogTypeBase
    {
        // BaseType that all messages belonging to this category must derive from.
        public override Type FormatBaseType
        {
            get
            {
                return typeof(FirmwareFlashFormat);
            }
        }

        // Name that succinctly describes this JournalLogType
        public override string Name
        {
            get
            {
                return this.GetType().Name;
            }
        }

        /// <summary>
        /// This type looks up resources at assembly name plus ".Properties.Resources", as does its format
        /// FirmwareFlashFormat1.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return this.GetType().Assembly.GetName().Name + ".Properties.Resources";
            }
        }
    }
}
