/*
 * Defines a controller cluster. It holds identity and partition fields, primary and secondary
 * communication and controller IDs, anti-passback and encryption settings, and live communication
 * status. It also implements IMaintenanceMode and the import interfaces, so a cluster can be
 * handled through those contracts like the ports and areas that implement them.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("814A6168-663B-4c28-9AF0-42872926FF6F")]
	[ComVisible(true)]
	public interface ICluster : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity, IMaintenanceMode
	{
		String Name { get; set; }
		String Description { get; set; }
		Guid GUID { get; set; }
		Boolean Protected { get; set; }
		DateTime LastModifiedTime { get; set; }
		Int32 LastModifiedByID { get; set; }
		Int32 PartitionID { get; set; }
		Boolean Template { get; set; }
		Boolean Enabled { get; set; }
		APBFailureModes APBFailureMode { get; set; }
		Int32 PrimaryCommID { get; set; }
		Int32 PrimaryControllerID { get; set; }
		/// <summary>
		/// Only the primary controller has an ObjectKey form; the secondary side is exposed through
		/// IDs alone.
		/// </summary>
		ObjectKey PrimaryControllerKey { get; set; }
		Int32 SecondaryCommID { get; set; }
		Int32 SecondaryControllerID { get; set; }
		Int32 UnackedMessagesMax { get; set; }
		Int32 FolderID { get; set; }		
		IiStarController PrimaryControllerObject { get; set; }
		ControllerTypes ControllerType { get; set; }
		EncryptionLevel FipsMode { get; set; }
		/// <summary>
		/// MonitorState is read-only, while both communication statuses are settable.
		/// </summary>
		ClusterMonitorState MonitorState { get; }
		OnlineStatus PrimaryCommunicationStatus { get; set; }
		OnlineStatus SecondaryCommunicationStatus { get; set; }
		ObjectKey PartitionKey { get; set; }
		/// <summary>
		/// CanAddControllerToCluster takes no arguments, and MaxControllersOnCluster beside it is
		/// read-only.
		/// </summary>
		Boolean CanAddControllerToCluster();
		Int32 MaxControllersOnCluster { get; }
		Boolean EnforceGlobalAntipassback { get; set; }
		EncryptionSettingValue EncryptionSetting { get; set; }
		Boolean UseFastDownload { get; set; }
		Boolean IsDialup { get; set; }
	}
}
