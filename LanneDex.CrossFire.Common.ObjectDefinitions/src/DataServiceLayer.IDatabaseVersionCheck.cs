namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the DatabaseVersionCheck</para></summary>
    [Guid("F7A4FF56-D56B-43e7-A37D-48CA22D481E2")]
	[ComVisible(true)]
	public interface IDatabaseVersionCheck : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's Version property</para></summary>
        string Version { get; }
        
        /// <summary><para>Get/Set the object's ProductVersion property</para></summary>
        string ProductVersion { get; }
        
        /// <summary><para>Get/Set the object's PlatformObjectVersion property</para></summary>
        string PlatformObjectVersion { get; }
        
        /// <summary><para>Get/Set the object's ProductObjectVersion property</para></summary>
        string ProductObjectVersion { get; }
        
        /// <summary><para>Get/Set the object's SupportPartition property</para></summary>
        bool SupportPartition { get; }
        
        /// <summary><para>Get/Set the object's JournalSupportPartition property</para></summary>
        bool JournalSupportPartition { get; }
        
        /// <summary><para>Get/Set the object's AuditSupportPartition property</para></summary>
        bool AuditSupportPartition { get; }
        
        /// <summary><para>Get/Set the StandardSoftware, ProfessionalSoftware, SupportedSoftware</para></summary>
        string CurrentEdition { get; }
        
        /// <summary><para>Represents GUID of matching record in the platform database version table</para></summary>
        System.Guid GUID { get; }
        
        /// <summary><para>Represents GUID of matching record in the platform journal database version table</para></summary>
        System.Guid JournalGUID { get; }
        
        /// <summary><para>Represents GUID of matching record in the platform audit database version table</para></summary>
        System.Guid AuditGUID { get; }
        
        /// <summary><para>Represents GUID of matching journal database version table</para></summary>
        string JournalVersion { get; }
        
        /// <summary><para>Represents GUID of matching audit database version table</para></summary>
        string AuditVersion { get; }
        
        /// <summary><para>Checks if the tag match and file version contain all three details of version in the valid string format (major.minor.build) This will return exception if version isn't valid format.</para></summary>
        bool IsVersionMatch(string tag, string version);
        
        /// <summary><para>Returns true if all three database has same versio. It will return false if some mismatch.</para></summary>
        bool IsDatabaseMatch { get; }
        
        /// <summary><para>Store last error message generated here.</para></summary>
        string LastErrorMessage { get; }
        
        /// <summary><para>Indicates if client can allow connection to be made in case of database version match failure.</para></summary>
        bool AllowVersionCheck { get; }
    }
}
