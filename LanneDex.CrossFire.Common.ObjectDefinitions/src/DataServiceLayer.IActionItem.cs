namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the ActionItem</para> 
    /// <para>Keep up to date with names in ActionItem.cs</para></summary>
    [Guid("686A17C9-17E1-4f0d-9FD8-E9031BC6EB86")]
	[ComVisible(true)]
	public interface IActionItem : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's ActionConfig property. Maps to the 'ActionConfig' database column</para></summary>
        string ActionConfig { get; set; }
        
        /// <summary><para>Get/Set the object's ActionObject property</para></summary>
        object ActionObject { get; set; }
        
        /// <summary><para>Get/Set the object's ActionType property. Maps to the 'ActionType' database column</para></summary>
        string ActionType { get; set; }
        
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
        
        /// <summary><para>Get/Set the object's Protected property. Maps to the 'Protected' database column</para></summary>
        bool Protected { get; set; }
        
        /// <summary><para>Get/Set the object's Resettable property. Maps to the 'Resettable' database column</para></summary>
        bool Resettable { get; set; }
        
        /// <summary><para>Get/Set the object's SourceType property. Maps to the 'SourceType' database column</para></summary>
        System.Type SourceType { get; set; }
        
        /// <summary><para>Get/Set the object's SourceID property. Maps to the 'SourceID' database column</para></summary>
        int SourceID { get; set; }
        
        /// <summary><para>Get/Set the object's TargetType property. Maps to the 'TargetType' database column</para></summary>
        System.Type TargetType { get; set; }
        
        /// <summary><para>Get/Set the object's TargetID property. Maps to the 'TargetID' database column</para></summary>
        int TargetID { get; set; }
        
        /// <summary><para>Get/Set the object's PropertyName property. Maps to the 'PropertyName' database column</para></summary>
        string PropertyName { get; set; }
        
        /// <summary><para>Get/Set the object's PropertyValue property. Maps to the 'PropertyValue' database column</para></summary>
        string PropertyValue { get; set; }
        
        /// <summary><para>Get/Set the object's DefaultRecord property. Maps to the 'DefaultRecord' database column</para></summary>
        bool DefaultRecord { get; set; }
        
        /// <summary><para>Get/Set the object's Template property. Maps to the 'Template' database column</para></summary>
        bool Template { get; set; }
        
        /// <summary><para>Get/Set the object's ScheduleID property. Maps to the 'ScheduleID' database column</para></summary>
        int ScheduleID { get; set; }
        
        /// <summary><para>Get/Set the object's OperatorID property. Maps to the 'OperatorID' database column</para></summary>
        int OperatorID { get; set; }
        
        /// <summary><para>Get/Set the object's ScheduleObjectKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey ScheduleObjectKey { get; set; }
        
        /// <summary><para>Get/Set the object's ActionItemIndex property. Maps to the 'ActionItemIndex' database column</para></summary>
        int ActionItemIndex { get; set; }
        
        /// <summary><para>Get/Set the object's ActionTypeString property</para></summary>
        string ActionTypeString { get; }
        
        /// <summary><para>Get/Set the object's TimeZoneID property. Maps to the 'TimeZoneID' database column</para></summary>
        int TimeZoneID { get; set; }
        
        /// <summary><para>Get/Set the object's TimeZoneKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey TimeZoneKey { get; set; }
        
        /// <summary><para>Get/Set the object's ActionConfigDetails property</para></summary>
        string ActionConfigDetails { get; }
    }
}
