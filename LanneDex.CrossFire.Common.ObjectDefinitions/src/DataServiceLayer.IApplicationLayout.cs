namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the ApplicationLayout</para> 
    /// <para>Keep up to date with names in ApplicationLayout.cs</para></summary>
    [Guid("3951d1a0-eef2-11d9-8cd6-0800200c9a66")]
	[ComVisible(true)]
	public interface IApplicationLayout : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
        
        /// <summary><para>Get/Set the object's Name property. Maps to the 'Name' database column</para></summary>
        string Name { get; set; }
        
        /// <summary><para>Get/Set the object's Description property. Maps to the 'Description' database column</para></summary>
        string Description { get; set; }
        
        /// <summary><para>Get/Set the object's Locked property. Maps to the 'Locked' database column</para></summary>
        bool Locked { get; set; }
        
        /// <summary><para>Get/Set the object's GUID property. Maps to the 'GUID' database column</para></summary>
        System.Guid GUID { get; set; }
        
        /// <summary><para>Get/Set the object's Protected property. Maps to the 'Protected' database column</para></summary>
        bool Protected { get; set; }
        
        /// <summary><para>Get/Set the object's LastModifiedTime property. Maps to the 'LastModifiedTime' database column</para></summary>
        System.DateTime LastModifiedTime { get; set; }
        
        /// <summary><para>Get/Set the object's LastModifiedByID property. Maps to the 'LastModifiedByID' database column</para></summary>
        int LastModifiedByID { get; set; }
        
        /// <summary><para>Get/Set the object's PartitionID property. Maps to the 'PartitionID' database column</para></summary>
        int PartitionID { get; set; }
        
        /// <summary><para>Get/Set the object's Template property. Maps to the 'Template' database column</para></summary>
        bool Template { get; set; }
        
        /// <summary><para>Get/Set the object's OuterLayoutDefinition property</para></summary>
        byte[] OuterLayoutDefinition { get; set; }
        
        /// <summary><para>Get/Set the object's PartitionKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey { get; set; }
        
        /// <summary><para>Get/Set the object's AutoCloseOnAck property. Maps to the 'AutoCloseOnAck' database column</para></summary>
        bool AutoCloseOnAck { get; set; }
        
        /// <summary><para>Get/Set the object's AutoCloseOnClear property. Maps to the 'AutoCloseOnClear' database column</para></summary>
        bool AutoCloseOnClear { get; set; }
        
        /// <summary><para>Get/Set the object's ConfirmOnAutoClose property. Maps to the 'ConfirmOnAutoClose' database column</para></summary>
        bool ConfirmOnAutoClose { get; set; }
        
        /// <summary><para>Get/Set the object's ConfirmEventClearOnAutoClose property. Maps to the 'ConfirmEventClearOnAutoClose' database column</para></summary>
        bool ConfirmEventClearOnAutoClose { get; set; }
        
        /// <summary><para>Get/Set the object's AppLayoutType property. Maps to the 'AppLayoutType' database column</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ApplicationLayoutTypeValues AppLayoutType { get; set; }
        
        /// <summary><para>Get/Set the object's AssessingTabIndex property. Maps to the 'AssessingTabIndex' database column</para></summary>
        int AssessingTabIndex { get; set; }
        
        /// <summary><para>Get/Set the object's AllowFiltering property. Maps to the 'AllowFiltering' database column</para></summary>
        bool AllowFiltering { get; set; }
        
        /// <summary><para>Get/Set the object's ShowMaintenanceObject property. Maps to the 'ShowMaintenanceObject' database column</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.ApplicationLayoutMaintenanceValues ShowMaintenanceObject { get; set; }
        
        /// <summary><para>Create a new ApplicationLayoutFilterItem</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.IApplicationLayoutFilterItem NewFilterPartition(LanneDex.CrossFire.Common.Core.ObjectKey dedicatedPartitionKey, bool addToContainer);
    }
}
