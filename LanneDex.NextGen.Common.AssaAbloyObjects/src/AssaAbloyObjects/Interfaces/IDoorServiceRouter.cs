/*
 * Defines the contract for a door service router: an IPAddress string and integer PortNumber,
 * enable and template flags, a poll period and a status. It also implements both string-array
 * driver property contracts.
 */
namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

	public interface IDoorServiceRouter : IObject, IDataServiceObject, IHaveDriverIgnoreChangeProperties, IHaveDriverOwnedProperties
	{
		#region Properties

		string Description { get; set; }

		string Name { get; set; }

		System.Guid GUID { get; set; }

		int FolderID { get; set; }

		System.DateTime LastModifiedTime { get; }

		int LastModifiedByID { get; set; }

		int PartitionID { get; set; }

		string IPAddress { get; set; }

		int PortNumber { get; set; }

		bool Enabled { get; set; }

		bool Template { get; set; }

		int PollPeriod { get; set; }

		DoorServiceRouterStatus Status { get; set; }

		/// <summary>
		/// Read-only here while Status is settable, and its enum has download and Disabled states
		/// beyond Online and CommFail.
		/// </summary>
		DoorServiceRouterMonitorState MonitorState { get; }

		#endregion Properties
	}
}
