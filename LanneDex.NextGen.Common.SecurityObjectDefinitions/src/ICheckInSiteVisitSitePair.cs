/*
 * Links a check-in site to a visit site by two Int32 IDs; it is importable but has no name, audit
 * fields or COM attributes.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	public interface ICheckInSiteVisitSitePair : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
		Int32 CheckInSiteID { get; set; }
		Int32 VisitSiteID { get; set; }
	}
}
