namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the ActivityViewer</para> 
    /// <para>Keep up to date with names in ActivityViewer.cs</para></summary>
    [Guid("16E89AE3-A6C0-431e-B4CB-041216CDF5AC")]
	[ComVisible(true)]
	public interface IActivityViewer : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, ILayoutObject
	{
        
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
        
        /// <summary><para>Get/Set the object's FreezeTimeout property. Maps to the 'FreezeTimeout' database column</para></summary>
        int FreezeTimeout { get; set; }
        
        /// <summary><para>Get/Set the object's Filter property. Maps to the 'Filter' database column</para></summary>
        string Filter { get; set; }
        
        /// <summary><para>Get/Set the object's ShowToolBar property. Maps to the 'ShowToolBar' database column</para></summary>
        bool ShowToolBar { get; set; }
        
        /// <summary><para>Get/Set the object's ViewerName property. Maps to the 'ViewerName' database column</para></summary>
        string ViewerName { get; set; }
    }
}
