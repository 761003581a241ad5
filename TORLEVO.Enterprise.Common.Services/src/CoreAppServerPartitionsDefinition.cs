namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// Property names of CoreAppServerPartitions, used as keys of its rows.
    /// </summary>
    public static class CoreAppServerPartitionsDefinition
    {
        public const string ObjectID = "ObjectID";
        public const string AppServerID = "AppServerID";
        public const string PartitionOwnedID = "PartitionOwnedID";
        public const string IsDefaultPartition = "IsDefaultPartition";
        public const string IsGlobalPartition = "IsGlobalPartition";
    }
}
