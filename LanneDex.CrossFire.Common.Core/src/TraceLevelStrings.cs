/*
 * Fixed text labels for trace levels, held as public string constants.
 */
namespace LanneDex.CrossFire.Common.Core
{
    public static class TraceLevelStrings
    {
        /// <summary>
        /// Callers compile const values into their own assemblies, so changing one requires
        /// rebuilding them.
        /// </summary>
        public const string Error = "Error";

        public const string Warning = "Warning";

        public const string Info = "Info";

        public const string Verbose = "Verbose";

        public const string Unknown = "Unknown";
    }
}
