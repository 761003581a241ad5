namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Contains values related to DatabaseBackupStatus property of the IstarController object.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjectDefinitions")]
    public enum IStarDatabaseBackupStatus : int
    {
        /// <summary>
        /// started and ended take implicit values 1 and 2, so their order is part of the wire
        /// format.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        started,
        [EnumMember]
        ended,
        // names that callers use (109)
        [EnumMember]
        Enable = 3,
    }
}
