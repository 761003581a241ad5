using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Method by which a database was backed up. 
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum DatabaseBackupMethod
    {
        /// <summary>
        /// Unknown method
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// A manual backup.
        /// </summary>
        [EnumMember]
        Manual = 1,
        /// <summary>
        /// An automated backup.
        /// </summary>
        [EnumMember]
        Automated = 2
    }
}
