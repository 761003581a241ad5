using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Unknown is 0, so a volume with no status set reads as Unknown instead of CurrentInUse.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum LogMessageVolumeStatus
    {
        [EnumMember]
        Unknown = 0,

        [EnumMember]
        CurrentInUse,
	
        [EnumMember]
        NotBackuped,
	
        [EnumMember]
        Backuped,
	
        [EnumMember]
        Restored,
        // a volume being backed up, as 088's log volumes report it
        Backuping = 5,
    }
}
