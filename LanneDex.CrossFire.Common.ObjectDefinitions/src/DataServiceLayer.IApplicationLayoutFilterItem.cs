namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the ApplicationLayoutFilterItem</para> 
    /// <para>Keep up to date with names in ApplicationLayoutFilterItem.cs</para></summary>
    [Guid("73046b64-abf5-4da2-a6de-18ad95d86c04")]
	[ComVisible(true)]
	public interface IApplicationLayoutFilterItem : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
        
        /// <summary><para>Get/Set the object's ApplicationLayoutID property. Maps to the 'ApplicationLayoutID' database column</para></summary>
        int ApplicationLayoutID { get; set; }
        
        /// <summary><para>Get/Set the object's FilteringPartitionID property. Maps to the 'FilteringPartitionID' database column</para></summary>
        int FilteringPartitionID { get; set; }
        
        /// <summary><para>Get/Set the object's FilteringPartitionGroupID property. Maps to the 'FilteringPartitionGroupID' database column</para></summary>
        int FilteringPartitionGroupID { get; set; }
        
        /// <summary><para>Get/Set the object's Enabled property. Maps to the 'Enabled' database column</para></summary>
        bool Enabled { get; set; }
        
        /// <summary><para>Get/Set the object's IsDedicated property. Maps to the 'IsDedicated' database column</para></summary>
        bool IsDedicated { get; set; }
        
        /// <summary><para>Get/Set the object's FilterItemTypeName property. Maps to the 'FilterItemTypeName' database column</para></summary>
        string FilterItemTypeName { get; set; }
        
        /// <summary><para>Get/Set the object's FilterItemType property</para></summary>
        System.Type FilterItemType { get; set; }
        
        /// <summary><para>Get/Set the object's FilterItemID property. Maps to the 'FilterItemID' database column</para></summary>
        int FilterItemID { get; set; }
        
        /// <summary><para>Get/Set the object's FilterItemKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey FilterItemKey { get; set; }
    }
}
