namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// The operations a log backup category asks the log database manager for (its Operation;
    /// 0 is a plain save).
    /// </summary>
    public static class LogBackupCategoryBase
    {
        public const int OperationAdd = 1;
        public const int OperationRemove = 2;
        public const int OperationDelete = 3;
        public const int OperationTruncate = 4;

        /// <summary>
        /// The class the log backup categories trace under.
        /// </summary>
        public const string StaticClassType = "LanneDex.CrossFire.Common.Objects.LogBackupCategory";
    }
}
