/*
 * Declares the enums shared by log volume tasks, journal volumes, sync compatibility checks and
 * license status reporting. Most carry DataContract and EnumMember, so their values can cross
 * service boundaries. JournalVolumeType and SyncCompatibility carry neither and stay plain enums.
 * The two license enums sit in a separate namespace and share one set of values, with Default at
 * -1.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Core;

namespace TORLEVO.Enterprise.Common.Services
{
	[DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
	public enum LogVolumeTaskType
	{
		[EnumMember]
		Backup = 0,
		[EnumMember]
		Remove = 1,
		[EnumMember]
		BackupAndRemove = 2,
		[EnumMember]
		MakeActive = 3,
		[EnumMember]
        MakeStandby = 4,
		[EnumMember]
        Restore = 5,
        [EnumMember]
        DeleteBackup = 6,
        [EnumMember]
        VerifyBackupStatus = 7,
        [EnumMember]
        VolumeCompression = 8
    }

	[DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
	public enum LogVolumeTaskStatus
	{
		[EnumMember]
		Idle = 0,
		[EnumMember]
		Error = 1,
		[EnumMember]
		Successful = 2,
		[EnumMember]
		Cancelled = 3,
		[EnumMember]
		Pending = 4,
		[EnumMember]
        Running = 5,
		[EnumMember]
		Restarting = 6
    }

    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public enum LogVolumeBackupStatus : byte
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        NotBackedUp,
        [EnumMember]
        BackedUp,
        [EnumMember]
        PartiallyBackedUp,
		[EnumMember]
        Restored,
		[EnumMember]
        BackupDeleted     
    }
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.Services")]
    public enum LogVolumeDBStatus : byte
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Standby,
        [EnumMember]
        Active,
        [EnumMember]
        CurrentInUse,
        [EnumMember]
        NotExisting,
        /// <summary>
        /// Uploading is set to 6 explicitly, so no member has the value 5; Standby through
        /// NotExisting are implicitly 1 to 4.
        /// </summary>
        [EnumMember]
        Uploading = 6
    }

	public enum JournalVolumeType : byte
	{
		Unknown = 0,
		OldLORMEZA = 1,
		OldTORLEVO = 2,
		Unified = 3,
		SystemVolume = 4
	}

	public enum SyncCompatibility
	{
		Unsupported = 0,
		EnabledPriorVersion = 1,
		SameVersion = 2,
		SchemaVersionMinorUpgrade = 3,
		NotMultiVersioned = 4
	}
}

namespace TORLEVO.Enterprise.Common.Services.Authorization
{
	/// <summary>
	/// The contract namespace here differs from the CLR namespace; serialized names use this
	/// contract namespace, not the CLR one.
	/// </summary>
	[DataContract(Namespace = "TORLEVO.Enterprise.Server.Services")]
	public enum LicenseStatus
	{
		[EnumMember]
		Default = -1,
		[EnumMember]
		WillExpire = 0,
		[EnumMember]
		Expired = 1,
		[EnumMember]
		Unlimited = 2
	}
	[DataContract(Namespace = "TORLEVO.Enterprise.Server.Services")]
	public enum SSAStatus
	{
		[EnumMember]
		Default = -1,
		[EnumMember]
		WillExpire = 0,
		[EnumMember]
		Expired = 1,
		[EnumMember]
		Unlimited = 2
	}
}
