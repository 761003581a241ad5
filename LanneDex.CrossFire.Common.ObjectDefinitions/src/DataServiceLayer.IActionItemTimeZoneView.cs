namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Interface for the ActionItemTimeZoneView</para> 
    /// <para>Keep up to date with names in ActionItemTimeZoneView.cs</para></summary>
    [Guid("689BCB57-0904-4FAB-B26A-F0898000C1AE")]
	[ComVisible(true)]
	public interface IActionItemTimeZoneView : LanneDex.CrossFire.Common.ObjectDefinitions.IObject, LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject
	{
        
        /// <summary><para>Get/Set the object's ActionConfig property. Maps to the 'ActionConfig' database column</para></summary>
        string ActionConfig { get; set; }
        
        /// <summary><para>Get/Set the object's ActionObject property</para></summary>
        object ActionObject { get; set; }
        
        /// <summary><para>Get/Set the object's ActionType property. Maps to the 'ActionType' database column</para></summary>
        string ActionType { get; set; }
        
        /// <summary><para>Get/Set the object's SourceType property. Maps to the 'SourceType' database column</para></summary>
        System.Type SourceType { get; set; }
        
        /// <summary><para>Get/Set the object's SourceID property. Maps to the 'SourceID' database column</para></summary>
        int SourceID { get; set; }
        
        /// <summary><para>Get/Set the object's TargetType property. Maps to the 'TargetType' database column</para></summary>
        System.Type TargetType { get; set; }
        
        /// <summary><para>Get/Set the object's TargetID property. Maps to the 'TargetID' database column</para></summary>
        int TargetID { get; set; }
        
        /// <summary><para>Get/Set the object's ScheduleID property. Maps to the 'ScheduleID' database column</para></summary>
        int ScheduleID { get; set; }
        
        /// <summary><para>Get/Set the object's OperatorID property. Maps to the 'OperatorID' database column</para></summary>
        int OperatorID { get; set; }
        
        /// <summary><para>Get/Set the object's ScheduleObjectKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey ScheduleObjectKey { get; set; }
        
        /// <summary><para>Get/Set the object's TargetTimeZoneID property. Maps to the 'TargetTimeZoneID' database column</para></summary>
        int TargetTimeZoneID { get; set; }
        
        /// <summary><para>Get/Set the object's SourceTimeZoneID property. Maps to the 'SourceTimeZoneID' database column</para></summary>
        int SourceTimeZoneID { get; set; }
        
        /// <summary><para>Get/Set the object's SourceTimeZoneKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey SourceTimeZoneKey { get; set; }
        
        /// <summary><para>Get/Set the object's TargetTimeZoneKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey TargetTimeZoneKey { get; set; }
        
        /// <summary><para>Get/Set the object's ActionTypeString property</para></summary>
        string ActionTypeString { get; }
        
        /// <summary><para>Get/Set the object's TimeZoneMismatch property</para></summary>
        bool TimeZoneMismatch { get; set; }
    }
}
