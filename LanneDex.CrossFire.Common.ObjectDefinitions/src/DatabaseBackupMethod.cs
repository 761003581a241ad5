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
        Automated = 2,
        /// <summary>
        /// A backup started by a backup task with the tool's wizard settings (076 DatabaseBackupTask).
        /// </summary>
        [EnumMember]
        Wizard = 3,
        // names 088's backups give the methods; a full backup into a table is a method of its own
        BackupFullToTable = 4,
    }
}
