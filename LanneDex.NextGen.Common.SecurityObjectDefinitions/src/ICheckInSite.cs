/*
 * Describes a check-in site: its identity, partition and audit fields, plus the kiosk texts and
 * the switches for self check-in, visitor identification and unregistered visitors. Unlike most
 * definitions here, it derives only from IObject and IDataServiceObject and has no import
 * interfaces or COM attributes.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	public interface ICheckInSite : IObject, IDataServiceObject
	{
		String Name { get; set; }
		String Description { get; set; }
		Guid GUID { get; set; }
		Int32 PartitionID { get; set; }
		Boolean Template { get; set; }
		Boolean Protected { get; set; }
		Int32 LastModifiedByID { get; set; }
		DateTime LastModifiedTime { get; set; }
		/// <summary>
		/// ImageID and DocumentID are plain Int32 references, with no ObjectKey form in this
		/// interface.
		/// </summary>
		Int32 ImageID { get; set; }
		String KioskFriendlyName { get; set; }
		String KioskFriendlyDescription { get; set; }
		String WelcomeMessage { get; set; }
		String VisitNotFoundMessage { get; set; }
		String SelfCheckinCompletedMessage { get; set; }
		String RegistrationCompletedMessage { get; set; }
		Boolean TakePortrait { get; set; }
		Boolean AllowSelfCheckinAtKiosk { get; set; }
		Boolean IdentifyByName { get; set; }
		Boolean IdentifyByEmail { get; set; }
		Int32 DocumentID { get; set; }
		Boolean AcceptUnregisteredVisitors { get; set; }
	}
}
