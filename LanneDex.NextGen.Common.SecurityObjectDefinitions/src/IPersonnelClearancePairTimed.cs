/*
 * Declares a COM-visible contract, under a fixed interface ID, for pairing a person with a
 * clearance inside a time window. The window carries a request GUID, the pair's own GUID and a
 * flag that suppresses a download on cleanup.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("494F2334-56A0-42D3-A0B5-9C8AA44E6CC9")]
	[ComVisible(true)]
	public interface IPersonnelClearancePairTimed : IPersonnelClearancePairBase, IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		IClearance Clearance { get; set; }
		string ClearanceName { get; }
		string ClearanceDescription { get; }
		string ClearancePartition { get; }
		/// <summary>
		/// The interface declares no check that StartDateTime falls before EndDateTime, so each
		/// implementation must keep that order itself.
		/// </summary>
		DateTime StartDateTime { get; set; }
		DateTime EndDateTime { get; set; }
		Guid RequestGUID { get; set; }
		Guid GUID { get; set; }
		bool SuppressDownloadOnCleanup { get; set; }
	}
}
