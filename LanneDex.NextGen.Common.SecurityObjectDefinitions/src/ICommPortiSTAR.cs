/*
 * Declares the same member list as ICommPortApc but under its own interface Guid. The two are
 * therefore distinct .NET and COM types: an object that implements one cannot be used as the
 * other, and a change to one list is not carried to the other.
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
	[Guid("649F2B07-017C-4109-99F1-9AC43AC40CAA")]
	[ComVisible(true)]
	public interface ICommPortiSTAR : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, IMaintenanceMode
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
		/// <summary>
		/// PortType reuses apCPortCommunicationTypes, the same enum that ICommPortApc uses.
		/// </summary>
		apCPortCommunicationTypes PortType { get; set; }
		String IPAddress { get; set; }
		Int32 LocalCommport { get; set; }
		String Password { get; set; }
		Int32 PortTimeoutDelay { get; set; }
		Int32 ReconnectRetryPeriod { get; set; }
		String ShareName { get; set; }
		Int32 TCPPort { get; set; }
		Boolean UseRAS { get; set; }
		String AvailableIPAddresses { get; set; }
		/// <summary>
		/// MonitorState is read-only, while CommStatus and OnlineStatus are settable.
		/// </summary>
		CommportMonitorState MonitorState { get; }
		CommportCommStatus CommStatus { get; set; }
		OnlineStatus OnlineStatus { get; set; }
		Int32 FolderID { get; set; }
		String TCPPortString { get; set; }
		String ReconnectRetryPeriodString { get; set; }
	}
}
