namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the AuditTrigger</para> 
    /// <para>Keep up to date with names in AuditTrigger.cs</para></summary>
    [Guid("26787B5D-1F4B-4B8F-983F-C538325044FA")]
	[ComVisible(true)]
	public interface IAuditTrigger : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject, LanneDex.CrossFire.Common.ObjectDefinitions.ITimeZoneAware
	{
        
        /// <summary><para>Get/Set the objects Name property. Maps to the 'Name' database column</para></summary>
        string Name { get; set; }
        
        /// <summary><para>Get/Set the objects Description property. Maps to the 'Description' database column</para></summary>
        string Description { get; set; }
        
        /// <summary><para>Get/Set the objects GUID property. Maps to the 'GUID' database column</para></summary>
        System.Guid GUID { get; set; }
        
        /// <summary><para>Get/Set the objects LastModifiedByID property. Maps to the 'LastModifiedByID' database column</para></summary>
        int LastModifiedByID { get; set; }
        
        /// <summary><para>Get/Set the objects LastModifiedTime property. Maps to the 'LastModifiedTime' database column</para></summary>
        System.DateTime LastModifiedTime { get; set; }
        
        /// <summary><para>Get/Set the objects XmlEncodedCriteria property. Maps to the 'XmlEncodedCriteria' database column</para></summary>
        string XmlEncodedCriteria { get; set; }
        
        /// <summary><para>Get/Set the objects Template property. Maps to the 'Template' database column</para></summary>
        bool Template { get; set; }
        
        /// <summary><para>Get/Set the objects Protected property. Maps to the 'Protected' database column</para></summary>
        bool Protected { get; set; }
        
        /// <summary><para>Get/Set the objects Enabled property. Maps to the 'Enabled' database column</para></summary>
        bool Enabled { get; set; }
        
        /// <summary><para>Get/Set the objects QueryExpression property. Maps to the 'XmlEncodedCriteria' database column</para></summary>
        LanneDex.CrossFire.Common.Shared.QueryExpression QueryExpression { get; set; }
        
        /// <summary><para>Get/Set the objects PartitionID property. Maps to the 'PartitionID' database column</para></summary>
        int PartitionID { get; set; }
        
        /// <summary><para>Get/Set the objects EventID property. Maps to the 'EventID' database column</para></summary>
        int EventID { get; set; }
        
        /// <summary><para>Get/Set the objects EvaluationOrder property. Maps to the 'EvaluationOrder' database column</para></summary>
        int EvaluationOrder { get; set; }
        
        /// <summary><para>Get/Set the objects ScheduleID property. Maps to the 'ScheduleID' database column</para></summary>
        int ScheduleID { get; set; }
        
        /// <summary><para>Get/Set the objects Event property</para></summary>
        LanneDex.CrossFire.Common.ObjectDefinitions.IXFEvent GetEvent();
        
        /// <summary><para>Get/Set the object's TimeZoneKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey TimeZoneKey { get; set; }
        
        /// <summary><para>Get/Set the object's LastActivationDateTime property. Maps to the 'LastActivationDateTime' database column</para></summary>
        System.DateTime LastActivationDateTime { get; set; }
        
        /// <summary><para>Get/Set the object's MinActivationsInterval property. Maps to the 'MinActivationsInterval' database column</para></summary>
        int MinActivationsInterval { get; set; }
    }
}
