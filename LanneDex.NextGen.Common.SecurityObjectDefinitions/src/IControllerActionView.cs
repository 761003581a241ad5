/*
 * Defines a COM-visible view of a controller action. It covers source and target, action type,
 * assembly and config, a property name and value, a schedule, an operator, time zones, the owning
 * controller, and online-only flags.
 */
using System;
using System.ComponentModel;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.InteropServices;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("9D72330C-6C01-40EB-B00C-03B1394CC30D")]
	[ComVisible(true)]
	public interface IControllerActionView : IObject, IDataServiceObject
	{
		Guid GUID { get; set; }
		String Name { get; set; }
		String Description { get; set; }
		Boolean Template { get; set; }
		Int32 PartitionID { get; set; }
		Boolean Enabled { get; set; }
		Boolean Protected { get; set; }
		DateTime LastModifiedTime { get; set; }
		Int32 LastModifiedByID { get; set; }
		/// <summary>
		/// SourceType, ActionType, TargetType and ControllerClassType are System.Type values, and
		/// ActionTypeString is a read-only String beside them.
		/// </summary>
		Type SourceType { get; set; }
		Int32 SourceID { get; set; }
		Boolean Resettable { get; set; }
		Type ActionType { get; set; }
		String ActionConfig { get; set; }
		String PropertyName { get; set; }
		String PropertyValue { get; set; }
		Boolean DefaultRecord { get; set; }
		/// <summary>
		/// ScheduleID, TargetID, OperatorID, PartitionKey, ScheduleKey and ControllerObjectKey are
		/// read-only, although TargetType, PartitionID and ControllerObjectID are settable.
		/// </summary>
		Int32 ScheduleID { get; }
		String ActionAssembly { get; set; }		
		Int32 TargetID { get; }
		Type TargetType { get; set; }
		Int32 OperatorID { get; }
		Int32 TimeZoneID { get; set; }
		Int32 ControllerObjectID { get; set; }
		Type ControllerClassType { get; set; }
		DateTime StartTime { get; set; }
		Int32 AITimeZoneID { get; set; }
		ObjectKey PartitionKey { get; }
		ObjectKey TimeZoneKey { get; set; }		
		ObjectKey AITimeZoneKey { get; set; }
		ObjectKey ScheduleKey { get;}
		Boolean OnlineOnly { get; set; }
		OnlineOnlyReason OnlineOnlyReason { get; set; }
		String ActionTypeString { get; }
		ObjectKey ControllerObjectKey { get; }
		Guid ControllerGUID { get; set; }
	}
}
