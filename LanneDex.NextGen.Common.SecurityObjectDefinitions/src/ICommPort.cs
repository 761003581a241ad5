/*
 * Defines a communication port with identity and audit fields, enable and template flags, an IP
 * address held as a String, a node address and a connection type; it is importable.
 */
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Net;
using LanneDex.CrossFire.Common.Core;
using System;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("0E3479CB-0546-4ccf-A7F3-6F3A40212F5E")]
	[ComVisible(true)]
	public interface ICommPort : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		String Name { get; set; }
		String Description { get; set; }
		Guid GUID { get; set; }
		Boolean Protected { get; set; }
		DateTime LastModifiedTime { get; set; }
		Int32 LastModifiedByID { get; set; }
		Boolean Enabled { get; set; }
		Boolean Template { get; set; }
		String IPAddress { get; set; }
		Int32 NodeAddress { get; set; }
		/// <summary>
		/// Only a getter is declared, so the set of addresses cannot be replaced through this
		/// interface.
		/// </summary>
		Int32[] AvailableAddresses { get; }
		ConnectionTypes ConnectionType { get; set; }
		Int32 PartitionID { get; set; }
	}
}
