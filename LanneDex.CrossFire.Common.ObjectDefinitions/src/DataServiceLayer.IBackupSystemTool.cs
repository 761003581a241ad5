namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary><para>Provides automated database migration functionality</para> 
    /// <para>Provides automated database backup/restore/delete functionality</para></summary>
    [Guid("7C5D032A-4505-4d00-A48A-4AD4F7DB78B9")]
	[ComVisible(true)]
	public interface IBackupSystemTool : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's Description property. Maps to the 'Description' database column</para></summary>
        string Description { get; set; }
        
        /// <summary><para>Get/Set the object's Enabled property. Maps to the 'Enabled' database column</para></summary>
        bool Enabled { get; set; }
        
        /// <summary><para>Get/Set the object's GUID property. Maps to the 'GUID' database column</para></summary>
        System.Guid GUID { get; set; }
        
        /// <summary><para>Get/Set the object's LastModifiedByID property. Maps to the 'LastModifiedByID' database column</para></summary>
        int LastModifiedByID { get; set; }
        
        /// <summary><para>Get/Set the object's LastModifiedTime property. Maps to the 'LastModifiedTime' database column</para></summary>
        System.DateTime LastModifiedTime { get; set; }
        
        /// <summary><para>Get/Set the object's Name property. Maps to the 'Name' database column</para></summary>
        string Name { get; set; }
        
        /// <summary><para>Name of the database to perform backup procedure upon. Maps to the 'DatabaseToBackup' database column</para></summary>
        string DatabaseToBackup { get; set; }
        
        /// <summary><para>Get/Set the object's Protected property. Maps to the 'Protected' database column</para></summary>
        bool Protected { get; set; }
        
        /// <summary><para>Get/Set the object's DefaultRecord property. Maps to the 'DefaultRecord' database column</para></summary>
        bool DefaultRecord { get; set; }
        
        /// <summary><para>Get/Set the object's Template property. Maps to the 'Template' database column</para></summary>
        bool Template { get; set; }
        
        /// <summary><para>Executable program name to call when knocking up sql process. Maps to the 'CommandLine' database column</para></summary>
        string CommandLine { get; set; }
        
        /// <summary><para>Destination path to locate target backup file, note that the path may differ for the server which performs actual action. Maps to the 'DestinationFolder' database column</para></summary>
        string DestinationFolder { get; set; }
        
        /// <summary><para>Datetime indicating when was last backup operation performed. Maps to the 'LastBackupDateTime' database column</para></summary>
        System.DateTime LastBackupDateTime { get; set; }
        
        /// <summary><para>Datetime indicating when was last restore operation performed. Maps to the 'LastRestoreDateTime' database column</para></summary>
        System.DateTime LastRestoreDateTime { get; set; }
        
        /// <summary><para>Get/Set the object's Operation property. Maps to the 'Operation' database column</para></summary>
        int Operation { get; set; }
        
        /// <summary><para>Backup & restore uses the name field to store name of the file being used in it's process. Note that file has to exist in location  stored in the destination folder field. Maps to the 'Name' database column</para></summary>
        string BackupName { get; }
        
        /// <summary><para>Backup file name (full path with file name) will be returned after successful last backup operation. Maps to the 'Name' database column</para></summary>
        string BackupFileName { get; }
        
        /// <summary><para>Backup file name (just file name without full path) will be returned after successful last backup operation. Maps to the 'Name' database column</para></summary>
        string FileName { get; }
        
        /// <summary><para>Backup file name (full path without file name) will be returned after successful last backup operation. Maps to the 'Name' database column</para></summary>
        string FilePath { get; }
        
        /// <summary><para>Get/Set the object's Method property. Maps to the 'Method' database column</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.DatabaseBackupMethod Method { get; set; }
        
        /// <summary><para>Returns false if process if the performed operation is still running. True in case if the process has finished</para></summary>
        bool IsTaskDone { get; }
        
        /// <summary><para>After successful process or failure this method retrieves string with the error reason. The error code is available in separate data field. Note that this deserializes server reply</para></summary>
        LanneDex.CrossFire.Common.Core.ServerResult GetLastError { get; }
        
        /// <summary><para>Indicates if the latest server reply involved error as the reason. Note that this deserializes server reply</para></summary>
        bool IsSqlError { get; set; }
        
        /// <summary><para>Returns data source property of the connection being used, this is set in runtime so it will contain proper value if called after connection has been established. The backups are using it though, so no need to set at the moment</para></summary>
        string DataSource { get; }
        
        /// <summary><para>Has to be configured per database provider, replacer token is encapsulated within round brackets. Assigned to the field with the same name (ProviderName). Note that this is not used in the task at the moment, runtime value is used instead</para></summary>
        string ProviderName { get; }
        
        /// <summary><para>Define how each command line components are separated, must match the key and tokens being used, has to be defined per engine provider</para></summary>
        char Delimiter { get; }
    }
}
