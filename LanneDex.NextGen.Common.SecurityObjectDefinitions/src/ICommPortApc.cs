/*
 * Defines a communication port with identity, partition and folder fields, a host computer name,
 * port type, IP and TCP settings, share and password, RAS use, timeouts, and live monitor, comm
 * and online status. It also implements IMaintenanceMode and the import interfaces.
 */
using System;
using System.ComponentModel;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("67A79179-862E-4a7d-BF80-BFBAA0FB7FA6")]
	[ComVisible(true)]
	public interface ICommPortApc : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, IMaintenanceMode
	{
		String Name { get; set; }
		String Description { get; set; }
		Guid GUID { get; set; }
		Boolean Protected { get; set; }
		DateTime LastModifiedTime { get; set; }
		Int32 LastModifiedByID { get; set; }
		Boolean Enabled { get; set; }		
		Int32 PartitionID { get; set; }
		ObjectKey PartitionKey { get; set; }
		Boolean Template { get; set; }
		String ComputerName { get; set; }
		apCPortCommunicationTypes PortType { get; set; }
		String IPAddress { get; set; }
		Int32 LocalCommport { get; set; }
		String Password { get; set; }
		Int32 PortTimeoutDelay { get; set; }
		Int32 ReconnectRetryPeriod { get; set; }
		String ShareName { get; set; }
		/// <summary>
		/// TCPPort and ReconnectRetryPeriod each have a String twin, TCPPortString and
		/// ReconnectRetryPeriodString, and all four are settable.
		/// </summary>
		Int32 TCPPort { get; set; }
		Boolean UseRAS { get; set; }
		/// <summary>
		/// AvailableIPAddresses is a single String, not a collection.
		/// </summary>
		String AvailableIPAddresses { get; set; }
		CommportMonitorState MonitorState { get; }
		CommportCommStatus CommStatus { get; set; }
		OnlineStatus OnlineStatus { get; set; }
		Int32 FolderID { get; set; }
		String TCPPortString { get; set; }
		String ReconnectRetryPeriodString { get; set; }
	}
}
