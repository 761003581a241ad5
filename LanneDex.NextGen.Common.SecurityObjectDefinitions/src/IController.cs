/*
 * Base contract for a controller: identity, online and certificate-signing status, partition, an
 * enable flag, a time zone as both an ID and an ObjectKey, and maintenance mode. It has no Guid or
 * ComVisible attribute.
 */
using System;
using System.ComponentModel;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	public interface IController : IObject, IDataServiceObject, IMaintenanceMode
	{
		Guid GUID { get; set; }
		String Name { get; set; }
		String Description { get; set; }
		OnlineStatus OnlineStatus { get; set; }
		CertificateSigningRequest CertificateSigningStatus { get; set; }
		Int32 PartitionID { get; set; }
		ObjectKey PartitionKey { get; set; }
		Boolean Enabled { get; set; }
		Int32 TimeZone { get; set; }
		ObjectKey TimeZoneKey { get; set; }
		Boolean Template { get; set; }
		ControllerCardFormatSupport SupportedCardFormatExtraFeatures { get; }
		/// <summary>
		/// ControllerName is read-only and separate from the settable Name.
		/// </summary>
		String ControllerName { get; }		
	}
}
