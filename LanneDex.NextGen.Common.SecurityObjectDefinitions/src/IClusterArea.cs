/*
 * Extends IArea with the per-cluster rules for an area. These cover the owning cluster, timed
 * anti-passback, minimum and maximum occupancy with their violation states, and personnel group
 * limits. They also cover escort and supervision, mustering, lockout, carpool and exit options,
 * and running count statuses. Like ICluster, it implements IMaintenanceMode and the import
 * interfaces.
 */
using System;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("8FB47A76-B3F3-4781-931B-10975F162D94")]
	[ComVisible(true)]
	public interface IClusterArea : IArea, IObject, IDataServiceObject, IMaintenanceMode, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		/// <summary>
		/// Typed as the general IDataServiceObject rather than ICluster, so callers must cast to
		/// reach cluster members; it sits beside the read-only ClusterObjectKeyArea.
		/// </summary>
		IDataServiceObject Cluster { get; set; }
		ObjectKey ClusterObjectKeyArea { get; }
		Boolean EnforceTimedAPBOnly { get; set; }
		Boolean ValidExitClearsTimedAPB { get; set; }
		Int32 MaximumOccupancy { get; set; }
		/// <summary>
		/// Each Display property is read-only text beside a numeric or TimeSpan value; only the
		/// underlying value can be set.
		/// </summary>
		String MaximumOccupancyDisplay { get; }
		Int32 MinimumOccupancy { get; set; }
		String MinimumOccupancyDisplay { get; }
		MinimumOccupancyType MinimumOccupancyRestriction { get; set; }
		MaximumOccupancyType MaximumOccupancyRestriction { get; set; }
		MaximumOccupancyViolationState MaxOccupancyViolationStatus { get; set; }
		MinimumOccupancyViolationState MinOccupancyViolationStatus { get; set; }
		AreaOccupancyCommState OccupancyCommStateStatus { get; set; }
		AreaOccupancyTestingState OccupancyTestingStateStatus { get; set; }
		Boolean PersonnelGroupAccessLimited { get; set; }
		Boolean PersonnelGroupCountAccess { get; set; }
		MaximumOccupancyViolationState GroupMaxOccuViolationStatus { get; set; }
		MinimumOccupancyViolationState GroupMinOccuViolationStatus { get; set; }
		EscortEnforcementType EscortEnforcementOption { get; set; }
		Boolean Supervised { get; set; }
		Boolean EscortPresentRequired { get; set; }
		Boolean IsMusteringArea { get; set; }
		Int32 DemusterAreaID { get; set; }
		ObjectKey DemusterAreaObjectKey { get; set; }
		Int32 VisitorCountStatus { get; set; }
		Int32 EscortCountStatus { get; set; }
		Int32 SupervisorCountStatus { get; set; }
		Int32 SuperviseeCountStatus { get; set; }
		Int32 LockoutTargetAreaID { get; set; }
		/// <summary>
		/// The lockout target is carried three ways (an Int32 ID, a System.Type and an ObjectKey),
		/// and each can be set on its own.
		/// </summary>
		Type LockoutTargetAreaClassType { get; set; }
		ObjectKey LockoutTargetAreaObjectKey { get; set; }
		TimeSpan LockoutTimeInterval { get; set; }
		String LockoutTimeIntervalDisplay { get; }
		Boolean AnyKnownCardCausesLockout { get; set; }
		Boolean IsCrossClusterArea { get; set; }
		Boolean CarpoolArea { get; set; }
		Boolean AllowAnyCardToExit { get; set; }
		/// <summary>
		/// Returns nothing, so any validation outcome reaches callers only through object state or
		/// an exception.
		/// </summary>
		void ValidateCarpoolAdjacentAreas();
		TimeSpan PassthroughInterval { get; set; }


		Int32 AreaManagerCountStatus{ get; set; }
		Int32 ManagedPersonnelCountStatus { get; set; }
		Int32 ConditionallyAdmittedCountStatus { get; set; }
	}
}
